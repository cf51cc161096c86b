/*
 * Read-only local backup settings: a default folder plus background, main, tray and fail image
 * strings, all exposed to COM as a dual interface.
 */
using System.Runtime.InteropServices;

namespace DorbeVex.Common
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("571705b9-0509-11e0-b88e-001d60af2322")]
    public interface ILocalBackupSettings { 
        string DefaultFolder { get; }
        string BackgroundImage { get; }
        string MainIcon { get; }
        string NormalTrayIcon { get; }
        string GrayedTrayIcon { get; }
        string FailIcon { get; }
    }

}
