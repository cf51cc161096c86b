/*
 * Read-only shell overlay settings in four identical groups: Protected, Backedup, LiveProtected
 * and Shared. Each group has an enabled flag, an icon string and an integer icon index.
 */
using System.Runtime.InteropServices;

namespace DorbeVex.Common
{
	/// <summary>
	/// Dual COM interface under a fixed Guid; changing the Guid or the member order breaks COM
	/// clients built against it.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("571705bd-0509-11e0-b88e-001d60af2322")]
    public interface IShlOverlaysSettings { 
        bool ProtectedOverlayIconEnabled { get; }
        string ProtectedOverlayIcon { get; }
        int ProtectedOverlayIconIndex { get; }
        bool BackedupOverlayIconEnabled { get; }
        string BackedupOverlayIcon { get; }
        int BackedupOverlayIconIndex { get; }
        bool LiveProtectedOverlayIconEnabled { get; }
        string LiveProtectedOverlayIcon { get; }
        int LiveProtectedOverlayIconIndex { get; }
        bool SharedOverlayIconEnabled { get; }
        string SharedOverlayIcon { get; }
        int SharedOverlayIconIndex { get; }
    }

}
