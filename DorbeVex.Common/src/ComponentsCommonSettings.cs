/*
 * Exposes three application settings to COM clients through IComponentsCommonSettings; the class
 * keeps no state, and each getter reads the current value from AppSettings on every call.
 */
using System;
using System.Runtime.InteropServices;

namespace DorbeVex.Common
{
	[ComVisible(true)]
	[Guid("571705b6-0509-11e0-b88e-001d60af2322")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ComponentsCommonSettings : IComponentsCommonSettings
	{
		public string Language
		{
			get
			{
				return AppSettings.Culture;
			}
		}
		
		public string ApplicationName
		{
			get
			{
				return AppSettings.ApplicationCaption;
			}
		}
		
		public string SOSCloseMessage
		{
			get
			{
				return AppSettings.SOSCloseMessage;
			}
		}
	}
}
