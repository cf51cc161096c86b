/*
 * Lets a window be dragged from any point: on a left-button press it releases mouse capture and
 * sends WM_NCLBUTTONDOWN with HT_CAPTION, so Windows runs a title-bar move.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DorbeVex.Common
{

	public class MoveWindow
	{
		private MoveWindow() {}
		
		[DllImport("user32.dll")]
		private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
		[DllImport("user32.dll")]
		private static extern bool ReleaseCapture();
		
		private const int WM_NCLBUTTONDOWN = 0xA1;
		private const int HT_CAPTION = 0x2;
		
		public static void HandlerMouseDown(IntPtr hWnd)
		{
			if(Control.MouseButtons == MouseButtons.Left)
			{
				ReleaseCapture();
				SendMessage(hWnd, WM_NCLBUTTONDOWN, HT_CAPTION, 0);   
			}
		}
		
		public static void HandlerMouseDown (Form form)
		{
			HandlerMouseDown(form.Handle);
		}
		
		public static void HandlerMouseDown (ContainerControl ctrl)
		{
			// A child control moves its whole parent form, not itself.
			HandlerMouseDown(ctrl.ParentForm.Handle);
		}
	}
}
