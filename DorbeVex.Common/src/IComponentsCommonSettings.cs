using System.Runtime.InteropServices;

namespace DorbeVex.Common
{
	/// <summary>
	/// Visible to COM: the settings that the native components share with the client.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("571705b5-0509-11e0-b88e-001d60af2322")]
    public interface IComponentsCommonSettings { 
        string Language { get; }
        string ApplicationName { get; }
        string SOSCloseMessage { get; }
    }
}
