// Stand-in for the backup file of the LocalBackup ActiveX control: a backup set's definition and
// the files backed up, in one file of records that later runs append to.
namespace Stubs.LocalBackup
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Text.RegularExpressions;

    /// <summary>
    /// A backup set and its backup file: records, each the set's definition ('S') or a file backed up
    /// ('F'). The last definition holds, and a later copy of a file replaces an earlier one.
    /// </summary>
    public class BackupSet
    {
        public string Name = string.Empty;
        public bool Incremental;
        public bool Compress;
        /// <summary>'|' separated.</summary>
        public string Folders = string.Empty, Files = string.Empty;
        /// <summary>';' separated wildcards of file names left out.</summary>
        public string Excludes = string.Empty;
        /// <summary>Write time of each file the backup file holds, by its name there.</summary>
        readonly Dictionary<string, long> saved = new Dictionary<string, long>();

        public bool HasBackup { get { return saved.Count > 0; } }

        public static BackupSet Load(string file)
        {
            return Read(file, null);
        }

        /// <summary>Writes the definition into a new backup file, or after what the file holds.</summary>
        public void Save(string file, bool append)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            using (BinaryWriter writer = new BinaryWriter(new FileStream(file, append ? FileMode.Append : FileMode.Create)))
                Write(writer);
        }

        /// <summary>
        /// Backs the set's files up: all of them into a fresh backup file, or, for an incremental set,
        /// those whose write time changed since they were last backed up, after what the file holds.
        /// </summary>
        public void Backup(string file)
        {
            using (BinaryWriter writer = new BinaryWriter(new FileStream(file, Incremental ? FileMode.Append : FileMode.Create)))
            {
                if (!Incremental)
                {
                    Write(writer);
                    saved.Clear();
                }
                foreach (KeyValuePair<string, string> source in Sources())
                {
                    long time = File.GetLastWriteTimeUtc(source.Value).Ticks, last;
                    if (saved.TryGetValue(source.Key, out last) && last == time)
                        continue;
                    byte[] data = File.ReadAllBytes(source.Value);
                    if (Compress)
                        data = Pack(data);
                    writer.Write((byte)'F');
                    writer.Write(source.Key);
                    writer.Write(time);
                    writer.Write(Compress);
                    writer.Write(data.Length);
                    writer.Write(data);
                    saved[source.Key] = time;
                }
            }
        }

        /// <summary>Writes the files of a backup file out under folder, each as last backed up.</summary>
        public static void Restore(string file, string folder)
        {
            Read(file, (name, data) =>
            {
                string target = Path.Combine(folder, name);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.WriteAllBytes(target, data);
            });
        }

        /// <summary>
        /// The set's files by their names in the backup file: a folder's files under the folder's
        /// name, a file under its own; missing files and those an exclusion matches are left out.
        /// </summary>
        IEnumerable<KeyValuePair<string, string>> Sources()
        {
            Regex[] excludes = Split(Excludes, ';').Select(w => new Regex("^" + Regex.Escape(w).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase)).ToArray();
            IEnumerable<KeyValuePair<string, string>> files = Split(Files, '|').Select(f => new KeyValuePair<string, string>(Path.GetFileName(f), f));
            foreach (string folder in Split(Folders, '|').Where(Directory.Exists))
                files = files.Concat(Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(f =>
                    new KeyValuePair<string, string>(Path.Combine(Path.GetFileName(folder.TrimEnd('/', '\\')), f.Substring(folder.Length).TrimStart('/', '\\')), f)));
            return files.Where(f => File.Exists(f.Value) && !excludes.Any(x => x.IsMatch(Path.GetFileName(f.Value))));
        }

        static string[] Split(string list, char separator)
        {
            return list.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries);
        }

        void Write(BinaryWriter writer)
        {
            writer.Write((byte)'S');
            writer.Write(Name);
            writer.Write(Incremental);
            writer.Write(Compress);
            writer.Write(Folders);
            writer.Write(Files);
            writer.Write(Excludes);
        }

        /// <summary>Reads a backup file: the set as last defined, each file backed up handed to found.</summary>
        static BackupSet Read(string file, Action<string, byte[]> found)
        {
            BackupSet set = null;
            using (BinaryReader reader = new BinaryReader(File.OpenRead(file)))
                do
                {
                    int kind = reader.ReadByte();
                    if (kind != 'S' && (kind != 'F' || set == null))
                        throw new InvalidDataException(file + " is not a backup file.");
                    if (kind == 'S')
                    {
                        set = set ?? new BackupSet();
                        set.Name = reader.ReadString();
                        set.Incremental = reader.ReadBoolean();
                        set.Compress = reader.ReadBoolean();
                        set.Folders = reader.ReadString();
                        set.Files = reader.ReadString();
                        set.Excludes = reader.ReadString();
                        continue;
                    }
                    string name = reader.ReadString();
                    set.saved[name] = reader.ReadInt64();
                    bool compressed = reader.ReadBoolean();
                    int length = reader.ReadInt32();
                    if (found == null)
                        reader.BaseStream.Seek(length, SeekOrigin.Current);
                    else
                        found(name, compressed ? Unpack(reader.ReadBytes(length)) : reader.ReadBytes(length));
                }
                while (reader.BaseStream.Position < reader.BaseStream.Length);
            return set;
        }

        static byte[] Pack(byte[] data)
        {
            MemoryStream packed = new MemoryStream();
            using (DeflateStream deflate = new DeflateStream(packed, CompressionMode.Compress))
                deflate.Write(data, 0, data.Length);
            return packed.ToArray();
        }

        static byte[] Unpack(byte[] data)
        {
            MemoryStream plain = new MemoryStream();
            using (DeflateStream inflate = new DeflateStream(new MemoryStream(data), CompressionMode.Decompress))
                inflate.CopyTo(plain);
            return plain.ToArray();
        }
    }
}
