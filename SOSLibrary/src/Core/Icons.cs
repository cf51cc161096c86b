using System;
using System.Drawing;
using DorbeVex.Common;

namespace DorbeVex.Library.Core
{
    /// <summary>
    /// The shell's icons.
    /// </summary>
    public static class Icons
    {
        public enum SystemIconSize
        {
            Small = (int)ImageService.SHGFI.SmallIcon
        }

        /// <summary>
        /// The shell's icon for files of the extension (given without its dot); the generic
        /// application icon when the shell has none.
        /// </summary>
        public static Icon IconFromExtensionShell(string extension, SystemIconSize size)
        {
            ImageService.SHFILEINFO info = ImageService.GetIconInfo("." + extension,
                ImageService.SHGFI.Icon | ImageService.SHGFI.UseFileAttributes | (ImageService.SHGFI)size);
            return info.hIcon == IntPtr.Zero ? SystemIcons.Application : Icon.FromHandle(info.hIcon);
        }
    }
}
