/*
 * Reads and writes the smart scanner's settings as one XML file. The file holds the ScanAll flag,
 * the include and exclude folders, and, for each accumulator, its Enabled flag and its minimum and
 * maximum file size. Save writes every part, and Load reads each part back into a fresh
 * ScanSettings from New, so the two must keep the same element and attribute names.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DorbeVex.Common;
using DorbeVex.Library.FileSystem.SmartScanner;

namespace DorbeVex.Data.Repositories
{
    /// <summary>
    /// The smart scanner's settings of the user, kept in ScanSettings.xml in the user's settings
    /// folder (beside InternetSettings.xml).
    /// </summary>
    public class ScanSettingsRepository
    {
        /// <summary>
        /// The path is rebuilt from Services.GetLocalPath on every access.
        /// </summary>
        private static string FileName
        {
            get { return Path.Combine(Services.GetLocalPath(string.Empty), "ScanSettings.xml"); }
        }

        /// <summary>
        /// The saved settings; null when none are saved.
        /// </summary>
        public ScanSettings Load()
        {
            // A missing file gives null rather than default settings.
            if (!File.Exists(FileName))
                return null;
            XElement xml = XElement.Load(FileName);
            ScanSettings settings = New();
            // A missing ScanAll attribute makes the bool cast throw ArgumentNullException.
            settings.ScanAll = (bool)xml.Attribute("ScanAll");
            foreach (XElement folder in xml.Elements("Include"))
                settings.Include(folder.Value);
            foreach (XElement folder in xml.Elements("Exclude"))
                settings.Exclude(folder.Value);
            // The list of accumulators comes from the settings object, not from the file. Each
            // accumulator needs an Accumulator element with its Name, or First throws
            // InvalidOperationException; elements that name no accumulator are ignored.
            foreach (SmartScannerAccumulator accumulator in settings.Accumulators())
            {
                XElement item = xml.Elements("Accumulator").First(e => (string)e.Attribute("Name") == accumulator.Name);
                accumulator.Enabled = (bool)item.Attribute("Enabled");
                accumulator.FilterFileSize = new FilterSize(Size(item, "Min"), Size(item, "Max"));
            }
            return settings;
        }

        /// <summary>
        /// New default settings (not saved).
        /// </summary>
        public ScanSettings New()
        {
            return new ScanSettings();
        }

        public void Save(ScanSettings settings)
        {
            // Rebuilds and overwrites the whole file. Bool and ulong values are written in XML
            // form and units as enum names, which is what Load's casts and Enum.Parse expect.
            new XElement("ScanSettings", new XAttribute("ScanAll", settings.ScanAll),
                settings.IncludeFolders.Select(folder => new XElement("Include", folder)),
                settings.ExcludeFolders.Select(folder => new XElement("Exclude", folder)),
                settings.Accumulators().Select(accumulator => new XElement("Accumulator",
                    new XAttribute("Name", accumulator.Name), new XAttribute("Enabled", accumulator.Enabled),
                    new XAttribute("MinSize", accumulator.FilterFileSize.MinSize.Size), new XAttribute("MinUnit", accumulator.FilterFileSize.MinSize.Unit),
                    new XAttribute("MaxSize", accumulator.FilterFileSize.MaxSize.Size), new XAttribute("MaxUnit", accumulator.FilterFileSize.MaxSize.Unit))))
                .Save(FileName);
        }

        /// <summary>
        /// Reads the pair of attributes with the given prefix; for example, "Max" reads MaxSize and
        /// MaxUnit. The unit is parsed by its enum member name, as Save writes it, and an unknown
        /// or missing name throws.
        /// </summary>
        private static FileSize Size(XElement item, string name)
        {
            return new FileSize((ulong)item.Attribute(name + "Size"), (SizeUnit)Enum.Parse(typeof(SizeUnit), (string)item.Attribute(name + "Unit")));
        }
    }
}
