/*
 * Declares user32's SendMessage in two forms, one passing a header item structure by reference,
 * together with the structures and message codes needed to reach a native header control.
 */
using System;
using System.Runtime.InteropServices;

namespace DorbeVex.UI
{
    /// <summary>
    /// The user32 calls, messages and structures through which the ListView reaches its native
    /// header.
    /// </summary>
    internal static class NativeInterop
    {
        /// <summary>
        /// True on Windows XP and later, where the native list view draws itself.
        /// </summary>
        public static bool IsWinXP
        {
            // Version 5.1 is Windows XP; every later NT version also compares greater, so it
            // passes too.
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version >= new Version(5, 1); }
        }

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// EntryPoint binds this to the same native function, while lParam is marshalled as a
        /// reference to the caller's HDITEM so the header can fill it in.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref HDITEM lParam);

        [StructLayout(LayoutKind.Sequential)]
        public struct HDITEM
        {
            /// <summary>
            /// mask selects which of the following fields a call reads or writes.
            /// </summary>
            public int mask;
            public int cxy;
            public IntPtr pszText;
            public IntPtr hbm;
            public int cchTextMax;
            public int fmt;
            public IntPtr lParam;
            public int iImage;
            public int iOrder;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NMHDR
        {
            public IntPtr hwndFrom;
            public IntPtr idFrom;
            public int code;
        }

        public enum WindowMessages
        {
            SIZE = 0x0005,
            NOTIFY = 0x004E,
            HSCROLL = 0x0114,
            VSCROLL = 0x0115
        }

        public enum ListViewNotifications
        {
            /// <summary>
            /// List view notification codes count down from this base.
            /// </summary>
            FIRST = -100
        }
    }
}
