/*
 * Turns shell icons for file paths into bitmaps and files them in paired small and large
 * ImageLists. GetImageByPath gets a path's icon handle from SHGetFileInfo through GetIconInfo and
 * copies it to a Bitmap. AddToHashTable puts a half-size copy from Compress2 in the small list and
 * the original in the large list, then maps the path to the new index.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System.Collections;
using System.Windows.Forms;
using System;

using SysIO = System.IO;
namespace DorbeVex.Common
{
	
	public sealed class ImageService
	{
		[DllImport("shell32.dll", CharSet=CharSet.Auto)]
		static extern int SHGetFileInfo(
			string pszPath,
			int dwFileAttributes,
			out SHFILEINFO psfi,
			uint cbfileInfo,
			SHGFI uFlags
		);
		
		[DllImport("Shell32.dll", CharSet=CharSet.Auto)]
		public static extern uint ExtractIconEx (string lpszFile, int nIconIndex, IntPtr[] phiconLarge, IntPtr[] phiconSmall, uint nIcons);

		[DllImport("user32.dll")]
		static extern bool DestroyIcon (IntPtr hIcon);

		static int FILE_ATTRIBUTE_NORMAL = 0x80;
		#region Нестандартный метод загрузки иконок
		
		public static SHFILEINFO GetIconInfo (string strPath, SHGFI flags)
		{
			SHFILEINFO info = new SHFILEINFO (true);
			int cbFileInfo = Marshal.SizeOf(info);
			// A path with exactly one leading backslash gets a second one, so \server\share is
			// passed as \\server\share.
			if(strPath.StartsWith(@"\") && !strPath.StartsWith(@"\\"))
				strPath = @"\" + strPath;
			SHGetFileInfo(strPath, FILE_ATTRIBUTE_NORMAL, out info, (uint)cbFileInfo, flags);
			return info;
		}
		
		public static IntPtr GetIconFromDll (string pathToDll, int iconIndex)
		{
			IntPtr [] largeIcon = new IntPtr[1];
			IntPtr [] smallIcon = new IntPtr[1];
			// The array slot starts as IntPtr.Zero, which is what is returned if nothing is
			// written there; the returned icon handle is not destroyed here.
			ExtractIconEx(pathToDll, iconIndex, largeIcon, smallIcon, 1);
			return largeIcon[0];
		}
		
		/// <summary>
		/// The field order and the 260 and 80 character buffers match the layout SHGetFileInfo
		/// fills in; the constructor ignores its bool and just empties every field.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct SHFILEINFO
		{
			private const int MAX_PATH = 260;
			private const int MAX_TYPE = 80;
			public IntPtr hIcon;
			public int iIcon;
			public uint dwAttributes;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=MAX_PATH)]
			public string szDisplayName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=MAX_TYPE)]
			public string szTypeName;
			public SHFILEINFO(bool b)
			{
				this.hIcon = IntPtr.Zero;
				this.iIcon = 0;
				dwAttributes = 0;
				szDisplayName = szTypeName = "";
			}
		};

		[Flags]
		public enum SHGFI : int
		{		
			Icon            = 0x000000100,
			DisplayName     = 0x000000200,
			TypeName        = 0x000000400,
			Attributes      = 0x000000800,
			IconLocation    = 0x000001000,
			ExeType         = 0x000002000,
			SysIconIndex    = 0x000004000,
			LinkOverlay     = 0x000008000,
			Selected        = 0x000010000,
			Attr_Specified  = 0x000020000,
			LargeIcon       = 0x000000000,
			SmallIcon       = 0x000000001,
			OpenIcon        = 0x000000002,
			ShellIconSize   = 0x000000004,
			PIDL            = 0x000000008,
			UseFileAttributes = 0x000000010,
			AddOverlays     = 0x000000020,
			OverlayIndex    = 0x000000040,
		}
		
		#endregion



		#region Ресамплинг изображения
		private static Color NormalizeColor (Color color)
		{
			// Blends the pixel onto white by its alpha: A = 128 and R = 0 give a factor of about
			// 0.502 and r = 255 - 128 = 127 after truncation; A = 0 yields white, and A = 255
			// keeps the color.
			double alphaFactor = color.A/255.0;
			double r = 255 - (255-color.R) * alphaFactor;
			double g = 255 - (255-color.G) * alphaFactor;
			double b = 255 - (255-color.B) * alphaFactor;
			return Color.FromArgb(255, (int)r, (int)g, (int)b);
		}
		
		public static Bitmap Compress2 (Bitmap largeBitmap)
		{
			// Integer halving drops an odd last row or column; a source under 2 pixels wide or
			// high gives a zero size, which the Bitmap constructor rejects.
			Bitmap b = new Bitmap(largeBitmap.Width/2, largeBitmap.Height/2);
			// The top-left pixel's color is taken as the transparent key; any pixel that matches
			// it exactly is averaged as white.
			Color tr = largeBitmap.GetPixel(0,0);
			Color white = Color.FromArgb (255,255,255,255);
			for(int x = 0; x < b.Width; x++)
				for(int y = 0; y < b.Height; y++) 
				{
					Color c1 = largeBitmap.GetPixel (2*x, 2*y);
					Color c2 = largeBitmap.GetPixel (2*x+1, 2*y); 
					Color c3 = largeBitmap.GetPixel (2*x, 2*y+1); 
					Color c4 = largeBitmap.GetPixel (2*x+1, 2*y+1);
					if(c1 == tr) c1 = white;
					if(c2 == tr) c2 = white;
					if(c3 == tr) c3 = white;
					if(c4 == tr) c4 = white;
					c1 = NormalizeColor(c1);
					c2 = NormalizeColor(c2);
					c3 = NormalizeColor(c3);
					c4 = NormalizeColor(c4);
					// Channels are averaged with integer division, so two white and two black
					// pixels give 510 / 4 = 127; the output pixel is always opaque.
					Color cNew = Color.FromArgb (255, (c1.R+c2.R+c3.R+c4.R)/4, (c1.G+c2.G+c3.G+c4.G)/4, (c1.B+c2.B+c3.B+c4.B)/4);
					b.SetPixel (x, y, cNew);
				}
			return b;
		}
		
		public static void AddToHashTable(Hashtable tbl, string path, ImageList smallImageList, ImageList largeImageList)
		{
			AddToHashTable (tbl, path, smallImageList, GetImageByPath (path), largeImageList);
		}
		
		public static void AddToHashTable(Hashtable tbl, string path, ImageList smallImageList, Bitmap img, ImageList largeImageList)
		{
			Guard.AgainstNull<Hashtable> (tbl, "hash table");
			Guard.AgainstNull<string> (path, "path");
			Guard.AgainstNull<ImageList> (smallImageList, "smallImageList");
			Guard.AgainstNull<ImageList> (largeImageList, "largeImageList");
			try
			{
				// Images are added before the path is recorded. A null img fails in Compress2 with
				// nothing added, while a duplicate path fails at Hashtable.Add after both images
				// were already added. Either exception is only logged.
				smallImageList.Images.Add (ImageService.Compress2 (img));
				largeImageList.Images.Add (img);
				tbl.Add (path, smallImageList.Images.Count - 1);
			}
			catch (Exception exc)
			{
				SysLog.Error<Exception> (exc);
			}
		}
		
		static Bitmap GetImageByPath (string strPath)
		{
			if(string.IsNullOrEmpty(strPath))
				return null;
			SHGFI flags = SHGFI.Icon;
			SHFILEINFO info = GetIconInfo (strPath, flags);
			// A zero handle means the shell found no icon. The icon handle that is returned is
			// destroyed once it has been copied to a bitmap.
			if (info.hIcon == IntPtr.Zero)
				return null;
			try
			{
				return Bitmap.FromHicon (info.hIcon);
			}
			finally
			{
				DestroyIcon (info.hIcon);
			}
		}
		#endregion
	}
}
