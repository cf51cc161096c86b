using System;
using System.Collections;
using Microsoft.Win32;
using System.Windows.Forms;
using DorbeVex.Common;
using DorbeVex.UI;

namespace CyveTix.Recovery
{
    /// <summary>
    /// Support for files types of DorbeVex recovery page.
    /// </summary>
    public sealed class FilesTypes
    {
        /// <summary>
        /// Gets all the File Types of the system.
        /// </summary>
        /// <returns>A list with all the File Types.</returns>
        public static ArrayList GetFileTypesArrayList()
        {
            // Collects every extension that has a readable description, as FileTypeWrapper items
            // sorted by description, ignoring case.
            ArrayList al = new ArrayList();

            // Get the classes root key.
            RegistryKey rkey = Registry.ClassesRoot;
            string toExclude = string.Empty;

            // This method goes through the registry getting all thef file types
            foreach (string subKey in rkey.GetSubKeyNames())
            {
                // Under the classes root, only keys starting with "." are extensions. The rest are
                // class names, and these are skipped.
                if (subKey.StartsWith(".") && subKey != toExclude)
                {
                    string fileDescription = GetFileTypeDescription(subKey);

                    // Any extension whose lookup falls back to the undefined text is left out. So
                    // is one whose real description happens to equal that text.
                    if (fileDescription != Resources.Global_UndefinedFileType)
                    {
                        al.Add(new FileTypeWrapper(subKey, fileDescription));
                    }
                }
            }

            // ArrayList.Sort uses FileTypeWrapper.CompareTo.
            al.Sort();

            return al;
        }

        /// <summary>
        /// This method fills de Combo Box with all the file types.
        /// </summary>
        /// <param name="comboBox">The combo box to fill with the file types.</param>
        public static void FillComboBoxByFilesTypes(SilentComboBox comboBox)
        {
            comboBox.Items.Clear();

            // Slot 0 holds the "all files" entry. The common office and mail types are inserted
            // from slot 1 in their sorted order, ahead of all other types. The extension test is
            // case-sensitive.
            int insertAt = 1;

            comboBox.Items.Add(new FileTypeWrapper(".*", Resources.Global_AllFilesAndFolders));
            System.Collections.ArrayList fileTypes = FilesTypes.GetFileTypesArrayList();

            for (int i = 0; i < fileTypes.Count; i++)
            {
                FileTypeWrapper ft = (FileTypeWrapper)fileTypes[i];

                if (ft.FileExt == ".doc" ||
                    ft.FileExt == ".docx" ||
                    ft.FileExt == ".xls"  ||
                    ft.FileExt == ".xlsx" ||
                    ft.FileExt == ".ppt"  ||
                    ft.FileExt == ".pptx" ||
                    ft.FileExt == ".eml"  ||
                    ft.FileExt == ".pst"
                    )
                    comboBox.Items.Insert(insertAt++, ft);
                else
                    comboBox.Items.Add(ft);
            }

            // Always starts with "all files" selected.
            comboBox.SelectedItem = comboBox.Items[0];
            comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Gets the File Type description from the registry (the short description).
        /// </summary>
        /// <param name="Extension">Full extension.</param>
        /// <returns>The descriptor of the extension.</returns>
        public static string GetFileTypeDescription(string Extension)
        {
            // Two registry lookups are needed. The extension key's default value names a class,
            // and that class key's default value is the description. For example, ".txt" leads to
            // a class name whose default value is the readable name.
            string valueToReturn = Resources.Global_UndefinedFileType;

            RegistryKey rkey = Registry.ClassesRoot;
            RegistryKey ext = rkey.OpenSubKey(Extension);

            try
            {
                if (ext == null)
                {
                    return valueToReturn;
                }

                object ar = ext.GetValue("");
                if (ar == null)
                {
                    return valueToReturn;
                }

                string progId = ar.ToString();

                ext = rkey.OpenSubKey(progId);

                if (ext == null)
                {
                    return valueToReturn;
                }

                ar = ext.GetValue("");
                if (ar == null)
                {
                    return valueToReturn;
                }

                valueToReturn = ar.ToString();
            }
            catch (Exception ex)
            {
                // On any registry error the failure is logged, and the undefined text is returned
                // so that the extension is dropped from the list.
                SysLog.Error(ex, "Error at FileTypeDescription()");
            }

            return valueToReturn;
        }
    }
}
