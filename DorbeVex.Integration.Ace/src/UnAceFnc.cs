/*
 * Declares the P/Invoke entry points of AceV2.Dll for initialising, reading archive data, listing,
 * testing and extracting, together with their parameter structs and integer error codes. Each
 * struct uses Pack = 1 and embeds shared types such as sACEFilesStruc by value, so its native
 * layout is the fields laid end to end with no padding. ACEInitDll takes a raw pointer rather than
 * a ref struct, so the caller marshals sACEInitDllStruc into unmanaged memory and frees it itself.
 */
using System;
using System.Runtime.InteropServices;

namespace DorbeVex.Integration.Ace
{
	public class UnAceFnc
	{
		// Error types

		public const int	ACE_ERROR_NOERROR		= 0;
		public const int	ACE_ERROR_MEM			= 1;
		public const int	ACE_ERROR_FILES			= 2;
		public const int	ACE_ERROR_FOUND			= 3;
		public const int	ACE_ERROR_FULL			= 4;
		public const int	ACE_ERROR_OPEN			= 5;
		public const int	ACE_ERROR_READ			= 6;
		public const int	ACE_ERROR_WRITE			= 7;
		public const int	ACE_ERROR_CLINE			= 8;
		public const int	ACE_ERROR_CRC			= 9;
		public const int	ACE_ERROR_OTHER			= 10;
		public const int	ACE_ERROR_EXISTS		= 11;
		public const int	ACE_ERROR_USER			= 255;
		/// <summary>
		/// Values 0 to 11 run consecutively, while PARAM and USER stand apart at 128 and 255, so a
		/// range check over 0 to 11 misses them.
		/// </summary>
		public const int	ACE_ERROR_PARAM			= 128;

		// Structures

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct sACEExtractStruc
		{
			public sACEFilesStruc Files;
			[MarshalAs(UnmanagedType.LPStr)]
			public String DestinationDir;
			public int ExcludePath;
            [MarshalAs(UnmanagedType.LPStr)]
			public String DecryptPassword;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
			byte[] Reserved;
		};

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct sACEInitDllStruc
		{
			public sACEGlobalDataStruc GlobalData;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
			byte[] Reserved;
		};

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct sACEListStruc
		{
			public sACEFilesStruc Files;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
			byte[] Reserved;
		};


		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct sACEReadArchiveDataStruc
		{
			public IntPtr ArchiveData;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
			byte[] Reserved;
		};

		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct sACETestStruc
		{
			public sACEFilesStruc Files;
			[MarshalAs(UnmanagedType.LPStr)]
			public String DecryptPassword;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
			byte[] Reserved;
		};
	
		// Functions

		[DllImport("AceV2.Dll")]
		public static extern int ACEInitDll(IntPtr DllDataPtr);

		/// <summary>
		/// No CharSet is given, so string arguments reach the library as ANSI char pointers. Each
		/// ref struct is marshalled in and copied back after the call returns.
		/// </summary>
		[DllImport("AceV2.Dll")]
		public static extern int ACEReadArchiveData(string ArchiveName, ref sACEReadArchiveDataStruc ArchiveData);

		[DllImport("AceV2.Dll")]
		public static extern int ACEList(string ArchiveName, ref sACEListStruc List);

		[DllImport("AceV2.Dll")]
		public static extern int ACETest(string ArchiveName, ref sACETestStruc Test);

		[DllImport("AceV2.Dll")]
		public static extern int ACEExtract(string ArchiveName, ref sACEExtractStruc Extract);
	}
}
