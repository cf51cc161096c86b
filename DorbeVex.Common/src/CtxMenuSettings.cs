/*
 * Gives COM clients read-only access to the context-menu settings through ICtxMenuSettings;
 * nothing is cached, so each property returns whatever AppSettings holds when it is read.
 */
using System;
using System.Runtime.InteropServices;

namespace DorbeVex.Common
{
	[ComVisible(true)]
	[Guid("571705b8-0509-11e0-b88e-001d60af2322")]
	[ClassInterface(ClassInterfaceType.None)]
	public class CtxMenuSettings : ICtxMenuSettings
	{
		public bool Enabled
		{
			get
			{
				return AppSettings.CtxMenuEnable;
			}
		}
		
		public string ProtectMenuBitmap
		{
			get
			{
				return AppSettings.CtxMenuProtectMenuBitmap;
			}
		}
		
		public string ProtectMenuName
		{
			get
			{
				return AppSettings.CtxMenuProtectMenuName;
			}
		}
	}
}
