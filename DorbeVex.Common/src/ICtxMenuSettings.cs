using System.Runtime.InteropServices;

namespace DorbeVex.Common
{
	/// <summary>
	/// Visible to COM: the Explorer context-menu item.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("571705b7-0509-11e0-b88e-001d60af2322")]
    public interface ICtxMenuSettings { 
        bool Enabled { get; }
        string ProtectMenuBitmap { get; }
        string ProtectMenuName { get; }
    }
}
