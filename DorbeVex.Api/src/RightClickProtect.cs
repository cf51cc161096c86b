using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Specialized;
using SOSLibrary.SosClasses;
using DorbeVex.Common;
using DorbeVex.UI;
using Application = DorbeVex.Common.Settings.Application;

namespace DorbeVex.Api
{
    /// <summary>
    /// Implementation of the IRightClickProtect interface.
    /// </summary>
    [GuidAttribute("571705b3-0509-11e0-b88e-001d60af2322")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class RightClickProtect : IRightClickProtect
    {
        /// <summary>
        /// Gets the protect menu name.
        /// </summary>
        /// <value>The protect menu name.</value>
		public string get_ProtectMenuName()
        {
            // The menu text is built from a resource format string with the application caption
            // filled in.
            return string.Format(Resources.RightClickProtectMenuName, Application.ApplicationCaption);
        }

        /// <summary>
        /// Protects selected files and folders.
        /// </summary>
        /// <param name="pathList">The path list.</param>
        public void Protect(string[] pathList)
        {
            try
            {
                StringCollection fileList, folderList;
                // Anything that is not an existing folder, including a path that does not exist,
                // is passed on as a file.
                SeparateFilesFolders(pathList, out fileList, out folderList);
                // The success box appears only when Protect returns true; a false result shows
                // nothing.
                if (RightClick.Protect(folderList, fileList))
                {
                    SOSMessageBox.Show(null, Resources.MB_SuccessfullyProtected, get_ProtectMenuName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "RightClickProtect.Protect");
                // Every exception shows a generic error box instead of reaching the Explorer host.
                SOSMessageBox.Show(null, Resources.MB_ErrorProtected, get_ProtectMenuName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Return aggregated list of path for files and folders
        /// </summary>
        public string GetProtectedFilesList()
        {
            try
            {
                return RightClick.GetProtectedFilesList();

            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "RightClickProtect.GetProtectedFilesList error");
                // On error the caller gets an empty string instead of an exception.
                return string.Empty;
            }
        }

 

        /// <summary>
        /// Separates the paths into files and folders.
        /// </summary>
        /// <param name="pathList">The path list.</param>
        /// <param name="fileList">The file list.</param>
        /// <param name="folderList">The folder list.</param>
        private static void SeparateFilesFolders(string[] pathList, out StringCollection fileList, out StringCollection folderList)
        {
            fileList = new StringCollection();
            folderList = new StringCollection();
            foreach (string item in pathList)
            {
                // DirectoryInfo does not touch the disk until Exists is read, and Exists reports
                // false instead of throwing for bad or inaccessible paths.
                DirectoryInfo directory = new DirectoryInfo(item);
                if (directory.Exists)
                {
                    folderList.Add(item);
                }
                else
                {
                    fileList.Add(item);
                }
            }
        }

        /// <summary>
        /// Converts the file and folder arrays into collections.
        /// </summary>
        /// <param name="filesArray">The file list.</param>
        /// <param name="foldersArray">The folder list.</param>
        /// <param name="fileList">The file list with results.</param>
        /// <param name="folderList">The folder list with results.</param>
        private static void ConvertFilesFolders(string[] filesArray, string[] foldersArray, out StringCollection fileList, out StringCollection folderList)
        {
            fileList = new StringCollection();
            folderList = new StringCollection();
            
            foreach (string item in filesArray)
            {
                fileList.Add(item);
            }
            foreach (string item in foldersArray)
            {
                folderList.Add(item);
            }            
        }
    }
}
