// Stand-in for the file types that Windows keeps in HKEY_CLASSES_ROOT (".ext" names a ProgID,
// whose default value describes the type), which the recovery wizard's type list and the smart
// scanner's results read. Mono's HKEY_CLASSES_ROOT starts empty: this registers there each
// extension of the system's freedesktop MIME database (globs2, and each type's English comment)
// that it lacks.
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Win32;

namespace FileTypes
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string mime = args.Length > 0 ? args[0] : "/usr/share/mime";
            if (!File.Exists(Path.Combine(mime, "globs2")))
                return;
            XNamespace ns = "http://www.freedesktop.org/standards/shared-mime-info";
            // Lines "weight:type:*.ext", heaviest first, so an extension goes to its main type.
            foreach (string[] glob in File.ReadLines(Path.Combine(mime, "globs2")).Select(line => line.Split(':'))
                .Where(f => f.Length == 3 && f[2].StartsWith("*.") && f[2].Substring(2).All(char.IsLetterOrDigit)))
            {
                string extension = glob[2].Substring(1).ToLowerInvariant(), progId = glob[1].Replace('/', '.'), type = Path.Combine(mime, glob[1] + ".xml");
                if (Registry.ClassesRoot.GetSubKeyNames().Contains(extension) || !File.Exists(type))
                    continue;
                using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(extension))
                    key.SetValue("", progId);
                using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(progId))
                    key.SetValue("", XDocument.Load(type).Root.Elements(ns + "comment").First(c => c.Attribute(XNamespace.Xml + "lang") == null).Value);
            }
        }
    }
}
