using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace DorbeVex.Api
{
    /// <summary>
    /// COM interface for protecting files and folders from the context menu.
    /// </summary>
    [ComVisible(true)]
    [Guid("571705b2-0509-11e0-b88e-001d60af2322")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRightClickProtect
    {
        /// <summary>
        /// Gets the protect menu name.
        /// </summary>
        /// <value>The protect menu name.</value>
		string get_ProtectMenuName();

        /// <summary>
        /// Protects selected files and folders.
        /// </summary>
        /// <param name="pathList">The path list.</param>
		void Protect(string[] pathList);

        /// <summary>
        /// Return aggregated list of path for files and folders
        /// </summary>
        string GetProtectedFilesList();
    }
}
