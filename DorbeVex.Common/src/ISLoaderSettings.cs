using System.Drawing;
using System.Runtime.InteropServices;

namespace DorbeVex.Common
{
	/// <summary>
	/// Loader settings exposed to COM, taken from the Loader_* keys. Keep the Guid and the member
	/// order unchanged, because COM clients bind to them.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("571705bf-0509-11e0-b88e-001d60af2322")]
    public interface ISLoaderSettings
    { 
        string MainIcon { get; }
        string Background { get; }
        /// <summary>
        /// Comes from the Loader_TextColor string, which has to be converted to a Color.
        /// </summary>
        Color TextColor { get; }
        string AllRightsReservedText { get; }
        string CopyrightText { get; }
        /// <summary>
        /// Comes from Loader_DisplayVersion, which is registered as a string, so the implementation
        /// has to parse it as a bool.
        /// </summary>
        bool DisplayVersion { get; }
        string CheckNetFramework { get; }
        string CheckNetFrameworkErrorMessage { get; }
        string LinkTables { get; }
        string LinkTablesErrorMessage { get; }
        string CompactDatabases { get; }
        string LaunchFile { get; }
        string InvalidSosFileErrorMessage { get; }
    }

}
