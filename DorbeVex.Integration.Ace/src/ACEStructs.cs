/*
 * Mirrors the constants and memory layouts of the AceV2 native library so managed code can
 * exchange data with it: callback operation, return, structure-type and event codes, archive and
 * file flag bits, host and compression-level values, four callback delegate types and the Pack = 1
 * structs. sACEGlobalDataStruc carries the four delegates, whose IntPtr argument points at
 * callback data. Every sACECallback*Struc begins with the same uint fields StructureType, Code and
 * Operation, so such a pointer can be read as sACECallbackGlobalStruc first and then as the struct
 * its StructureType names. Nested structs are embedded by value, so resizing one shifts every
 * later field of the struct that holds it.
 */
using System;
using System.Runtime.InteropServices;

namespace DorbeVex.Integration.Ace
{
	/// <summary>
	/// Event codes are grouped by their high byte: every info code lies in 0x100–0x1FF, every error
	/// code in 0x200–0x2FF, every request code in 0x300–0x3FF and every state code in 0x400–0x4FF.
	/// So Code &gt;&gt; 8 yields the group; for example ACE_CALLBACK_REQUEST_PASSWORD is 0x343, and
	/// 0x343 &gt;&gt; 8 = 3, the request group.
	/// </summary>
	public class Callback
	{
		// Optypes

		public const int	ACE_CALLBACK_OPERATION_LIST			= 0;
		public const int	ACE_CALLBACK_OPERATION_TEST			= 1;
		public const int	ACE_CALLBACK_OPERATION_ANALYZE		= 2;
		public const int	ACE_CALLBACK_OPERATION_EXTRACT		= 3;
		public const int	ACE_CALLBACK_OPERATION_ADD			= 4;
		public const int	ACE_CALLBACK_OPERATION_REPACK		= 5;
		public const int	ACE_CALLBACK_OPERATION_DELETE		= 6;
		public const int	ACE_CALLBACK_OPERATION_REPAIR		= 7;
		public const int	ACE_CALLBACK_OPERATION_SETCMT		= 8;
		public const int	ACE_CALLBACK_OPERATION_ENCRYPT		= 9;
		public const int	ACE_CALLBACK_OPERATION_KEEP			= 10;
		public const int	ACE_CALLBACK_OPERATION_RECOVER		= 11;
		public const int	ACE_CALLBACK_OPERATION_HEADSEARCH	= 12;
		public const int	ACE_CALLBACK_OPERATION_RECRECSEARCH	= 13;
		public const int	ACE_CALLBACK_OPERATION_ADDSFX		= 14;
		public const int	ACE_CALLBACK_OPERATION_LOCK			= 15;
		public const int	ACE_CALLBACK_OPERATION_ADDAV		= 16;
		public const int	ACE_CALLBACK_OPERATION_ADDRECOVREC	= 17;
		public const int	ACE_CALLBACK_OPERATION_REGISTER		= 18;

        // Retvals

		public const int	ACE_CALLBACK_RETURN_OK			= 0;
		public const int	ACE_CALLBACK_RETURN_NO			= 1;
		public const int	ACE_CALLBACK_RETURN_CANCEL		= 2;

        // Callback types

		public const int	ACE_CALLBACK_TYPE_GLOBAL		= 0;
		public const int	ACE_CALLBACK_TYPE_ARCHIVE		= 1;
		public const int	ACE_CALLBACK_TYPE_ARCHIVEDFILE	= 2;
		public const int	ACE_CALLBACK_TYPE_REALFILE		= 3;
		public const int	ACE_CALLBACK_TYPE_SPACE			= 4;
		public const int	ACE_CALLBACK_TYPE_SFXFILE		= 5;
		public const int	ACE_CALLBACK_TYPE_COPY			= 6;
		public const int	ACE_CALLBACK_TYPE_PROGRESS		= 7;
		public const int	ACE_CALLBACK_TYPE_CRCCHECK		= 8;

        // Info callback codes

		public const int	ACE_CALLBACK_INFO_GENERALKEY		= 0x100;
		public const int	ACE_CALLBACK_INFO_TMPARCCREATE		= 0x110;
		public const int	ACE_CALLBACK_INFO_TMPARCCREATEEND	= 0x111;
		public const int	ACE_CALLBACK_INFO_ADDRECREC			= 0x112;
		public const int	ACE_CALLBACK_INFO_ADDRECRECEND		= 0x113;
		public const int	ACE_CALLBACK_INFO_RECREC			= 0x114;
		public const int	ACE_CALLBACK_INFO_NORECREC			= 0x115;
		public const int	ACE_CALLBACK_INFO_RECOVERED			= 0x116;
		public const int	ACE_CALLBACK_INFO_NODAMAGE			= 0x117;
		public const int	ACE_CALLBACK_INFO_FNDMAINHEAD		= 0x118;
		public const int	ACE_CALLBACK_INFO_FILELISTCREATE	= 0x119;
		public const int	ACE_CALLBACK_INFO_FILELISTCREATEEND	= 0x11A;
		public const int	ACE_CALLBACK_INFO_FILESORT			= 0x11B;
		public const int	ACE_CALLBACK_INFO_FILESORTEND		= 0x11C;
		public const int	ACE_CALLBACK_INFO_COPYEND			= 0x11D;

		public const int	ACE_CALLBACK_INFO_FILELISTADD		= 0x140;

		public const int	ACE_CALLBACK_INFO_COPY				= 0x150;

		public const int	ACE_CALLBACK_INFO_SORTING			= 0x151;

        // Error callback codes

		public const int	ACE_CALLBACK_ERROR_MEMORY			= 0x200;
		public const int	ACE_CALLBACK_ERROR_REGISTER			= 0x201;
		public const int	ACE_CALLBACK_ERROR_READKEY			= 0x202;
		public const int	ACE_CALLBACK_ERROR_WRITEKEY			= 0x203;
		public const int	ACE_CALLBACK_ERROR_NOWINACEKEY		= 0x204;
		public const int	ACE_CALLBACK_ERROR_NOACTIVEACEKEY	= 0x205;
		public const int	ACE_CALLBACK_ERROR_UNCSPACE			= 0x206;

		public const int	ACE_CALLBACK_ERROR_MODIFYVOLUME		= 0x220;
		public const int	ACE_CALLBACK_ERROR_MODIFYLOCKEDARCHIVE	= 0x221;
		public const int	ACE_CALLBACK_ERROR_AV						= 0x222;
		public const int	ACE_CALLBACK_ERROR_TOODAMAGED				= 0x223;
		public const int	ACE_CALLBACK_ERROR_ARCHIVEEXISTS			= 0x224;
		public const int	ACE_CALLBACK_ERROR_OPENREPAIRARCHIVE		= 0x225;
		public const int	ACE_CALLBACK_ERROR_OPENARCHIVEREAD			= 0x226;
		public const int	ACE_CALLBACK_ERROR_OPENARCHIVEWRITE		= 0x227;
		public const int	ACE_CALLBACK_ERROR_READARCHIVE				= 0x228;
		public const int	ACE_CALLBACK_ERROR_WRITEARCHIVE			= 0x229;
		public const int	ACE_CALLBACK_ERROR_ALREADYSFX				= 0x22A;
        public const int	ACE_CALLBACK_ERROR_ADDSFXTOVOLUME			= 0x22B;
		public const int	ACE_CALLBACK_ERROR_ARCHIVEBROKEN			= 0x22C;
		public const int	ACE_CALLBACK_ERROR_ARCHIVESAVE				= 0x22D;
		public const int	ACE_CALLBACK_ERROR_NOFILES					= 0x22E;
		public const int	ACE_CALLBACK_ERROR_ISNOTANARCHIVE			= 0x22F;
		public const int	ACE_CALLBACK_ERROR_TEMPDIRCREATE			= 0x230;
        public const int	ACE_CALLBACK_ERROR_HIGHERVERSION			= 0x231;

		public const int	ACE_CALLBACK_ERROR_CREATIONNAMEINUSE		= 0x240;
		public const int	ACE_CALLBACK_ERROR_ENCRYPTIONCRC			= 0x242;
		public const int	ACE_CALLBACK_ERROR_READ					= 0x243;
		public const int	ACE_CALLBACK_ERROR_WRITE					= 0x244;
		public const int	ACE_CALLBACK_ERROR_OPENREAD				= 0x245;
        public const int	ACE_CALLBACK_ERROR_OPENWRITE				= 0x246;
		public const int	ACE_CALLBACK_ERROR_FILENAMETOOLONG			= 0x247;
		public const int	ACE_CALLBACK_ERROR_REPACKCRC				= 0x248;
		public const int	ACE_CALLBACK_ERROR_EXCLUDEPATH				= 0x249;
		public const int	ACE_CALLBACK_ERROR_METHOD					= 0x24A;
		public const int	ACE_CALLBACK_ERROR_EXTRACTSPACE			= 0x24B;
		public const int	ACE_CALLBACK_ERROR_CREATION				= 0x24C;
		public const int	ACE_CALLBACK_ERROR_OVERWRITEDELETE			= 0x24D;
		public const int	ACE_CALLBACK_ERROR_MOVEDELETE				= 0x260;

		public const int	ACE_CALLBACK_ERROR_TEMPDIRSPACE			= 0x270;
		public const int	ACE_CALLBACK_ERROR_ARCHIVESPACE			= 0x271;

		public const int	ACE_CALLBACK_ERROR_READINGSFXFILE			= 0x280;

 // Request callback codes

		public const int	ACE_CALLBACK_REQUEST_REGISTER				= 0x300;

		public const int	ACE_CALLBACK_REQUEST_MARKASSOLID			= 0x320;
		public const int	ACE_CALLBACK_REQUEST_CHANGEVOLUME			= 0x321;
		public const int	ACE_CALLBACK_REQUEST_ARCHIVEEXISTS			= 0x322;

		public const int	ACE_CALLBACK_REQUEST_OVERWRITE						= 0x340;
		public const int	ACE_CALLBACK_REQUEST_DELARCHIVEDSYSFILE			= 0x341;
        public const int	ACE_CALLBACK_REQUEST_ADDBROKENFILE					= 0x342;
		public const int	ACE_CALLBACK_REQUEST_PASSWORD						= 0x343;
		public const int	ACE_CALLBACK_REQUEST_OVERWRITESYSFILE				= 0x344;

		public const int	ACE_CALLBACK_REQUEST_MOVEDELREALSYSFILE			= 0x360;

        // State callback codes

		public const int	ACE_CALLBACK_STATE_STARTARCHIVE			= 0x400;

		public const int	ACE_CALLBACK_STATE_STARTFILE				= 0x410;
		public const int	ACE_CALLBACK_STATE_ENDNOCRCCHECK			= 0x411;

		public const int	ACE_CALLBACK_STATE_PROGRESS				= 0x420;

		public const int	ACE_CALLBACK_STATE_ENDCRCCHECK				= 0x430;
	}

	/// <summary>
	/// Flag bits, host ids, comment states and compression levels for the fields of the structs
	/// below. Each ARCFLAG and FILEFLAG value is a single bit, so several can be set in one Flags
	/// word and each is tested with a bitwise AND. For example, 0x8802 &amp; ACE_ARCFLAG_SOLID
	/// gives 0x8000, which is non-zero, while the same word also carries MULTIVOLUME (0x0800) and
	/// MAINCOMMENT (0x0002).
	/// </summary>
	public class Strucs
	{

		// Comment flags structure

		public const int ACE_COMMENT_OK						= 0;
		public const int ACE_COMMENT_SMALLBUF			    = 1;
		public const int ACE_COMMENT_NONE					= 255;

		// Archive flags structure

		public const int ACE_ARCFLAG_MAINCOMMENT			= 0x0002;
		public const int ACE_ARCFLAG_SFX					= 0x0200;
		public const int ACE_ARCFLAG_LIMITSFXJR				= 0x0400;
		public const int ACE_ARCFLAG_MULTIVOLUME			= 0x0800;
		public const int ACE_ARCFLAG_AV						= 0x1000;
		public const int ACE_ARCFLAG_RECOVERYREC			= 0x2000;
		public const int ACE_ARCFLAG_LOCK					= 0x4000;
		public const int ACE_ARCFLAG_SOLID					= 0x8000;

		// Hosts, where archives are created

		public const int ACE_HOST_MSDOS		= 0;
		public const int ACE_HOST_OS2		= 1;
		public const int ACE_HOST_WIN32		= 2;

		// File header flags structure

		public const int ACE_FILEFLAG_FILECOMMENT			= 0x0002;
		/// <summary>
		/// The FILEFLAG bits reuse two positions of the ARCFLAG bits, 0x0002 for the comment and
		/// 0x8000 for solid, so the same number means different things depending on which struct's
		/// Flags it was read from.
		/// </summary>
		public const int ACE_FILEFLAG_SPLITBEFORE			= 0x1000;
		public const int ACE_FILEFLAG_SPLITAFTER			= 0x2000;
		public const int ACE_FILEFLAG_PASSWORD				= 0x4000;
		public const int ACE_FILEFLAG_SOLID					= 0x8000;

        // Compression levels

		public const int ACE_LEVEL_STORE	=0;
		/// <summary>
		/// Levels are consecutive from STORE = 0 to BEST = 5, so a value outside 0 to 5 matches
		/// none of them.
		/// </summary>
		public const int ACE_LEVEL_FASTEST	=1;
		public const int ACE_LEVEL_FAST		=2;
		public const int ACE_LEVEL_NORMAL	=3;
		public const int ACE_LEVEL_GOOD		=4;
		public const int ACE_LEVEL_BEST		=5;
	}

	// Callback procs

	public delegate int dACEInfoCallback(IntPtr Info);
	/// <summary>
	/// All four callback delegates take a raw pointer and return an int. The pointer must be
	/// marshalled into one of the callback structs before its fields can be read.
	/// </summary>
	public delegate int dACEErrorCallback(IntPtr Error);
	public delegate int dACERequestCallback(IntPtr Request);
	public delegate int dACEStateCallback(IntPtr State);
	

	// Structures

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACEArchiveDataStruc
	{
		/// <summary>
		/// With Pack = 1 and LPStr strings, ArchiveName is a pointer-sized field at offset 0,
		/// followed by six uints at 4-byte steps. The two string fields hold pointers to ANSI text,
		/// not the text itself.
		/// </summary>
		[MarshalAs(UnmanagedType.LPStr)]
		public String ArchiveName;
		public uint VolumeNumber;
		public uint Flags;
		public uint HostCreated;
		public uint TimeCreated;
		public uint VersionCreated;
		public uint VersionExtract;
		[MarshalAs(UnmanagedType.LPStr)]
		String	AV;
		/// <summary>
		/// ByValArray with SizeConst = 64 puts 64 bytes inline at the end. The marshalled size is
		/// two pointers, six uints and 64 bytes with no padding: 4 + 24 + 4 + 64 = 96 bytes in a
		/// 32-bit process, or 104 with 8-byte pointers.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
		public byte[] Reserved;
	};

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACECallbackArchiveStruc
	{
		/// <summary>
		/// With Pack = 1 the offsets are StructureType 0, Code 4, Operation 8, GlobalData 12, and
		/// ArchiveData 12 plus the pointer size. These same three leading uints open every callback
		/// struct.
		/// </summary>
		public uint StructureType;
		public uint Code;
		public uint Operation;
		public IntPtr GlobalData;
		public IntPtr ArchiveData;
	};

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACECallbackArchivedFileStruc
	{
		public uint StructureType;
		public uint Code;
		public uint Operation;
		public IntPtr GlobalData;
		public IntPtr ArchiveData;
		public IntPtr FileData;
	};

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACECallbackCRCCheckStruc
	{
		public uint StructureType;
		public uint Code;
		public uint Operation;
		public IntPtr GlobalData;
		public IntPtr ArchiveData;
		public IntPtr FileData;
		/// <summary>
		/// A bool field marshals by default as a 4-byte Win32 BOOL, in which any non-zero value
		/// reads as true.
		/// </summary>
		public bool CRCOk;
	};

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACECallbackCopyStruc
	{
		public uint StructureType;
		public uint Code;
		public uint Operation;
		public IntPtr GlobalData;
		public IntPtr ArchiveData;
		public IntPtr CopyData;
	};

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACECallbackGlobalStruc
	{
		public uint StructureType;
		public uint Code;
		public uint Operation;
		public IntPtr GlobalData;
	};

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACECallbackProgressStruc
	{
		public uint StructureType;
		public uint Code;
		public uint Operation;
		public IntPtr GlobalData;
		public IntPtr ArchiveData;
		public IntPtr FileData;
		public IntPtr ProgressData;
	};

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACECallbackRealFileStruc
	{
		public uint StructureType;
		public uint Code;
		public uint Operation;
		public IntPtr GlobalData;
		public IntPtr ArchiveData;
		[MarshalAs(UnmanagedType.LPStr)]
		public String FileName;
	};

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACECallbackSFXFileStruc
	{
		public uint StructureType;
		public uint Code;
		public uint Operation;
		public IntPtr GlobalData;
		public IntPtr ArchiveData;
		[MarshalAs(UnmanagedType.LPStr)]
		public String SFXFileName;
	};

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACECallbackSpaceStruc
	{
		public uint StructureType;
		public uint Code;
		public uint Operation;
		public uint GlobalData;
		public uint ArchiveData;
		[MarshalAs(UnmanagedType.LPStr)]
		public String	Directory;
		public ulong ArchiveSize;
	};

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACECommentStruc
	{
		/// <summary>
		/// Buf is a raw pointer, so the marshaller neither allocates nor frees the buffer it points
		/// to; BufSize travels alongside it as a separate number.
		/// </summary>
		public IntPtr	Buf;
		public uint	BufSize;
		public uint	State;
	};

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACECompressParamsStruc
	{
		public uint			Level;
		public uint			Dictionary;
		/// <summary>
		/// Embedded by value: five 4-byte BOOLs plus 64 reserved bytes, 84 bytes in all, sit inline
		/// between Dictionary and TestAfter.
		/// </summary>
		public sACEV20CompressionStruc	V20Compression;
		public bool			TestAfter;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
		public byte[]	Reserved;
	};

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACECopyInfoStruc
	{
		[MarshalAs(UnmanagedType.LPStr)]
		public String	SourceFileName;
		[MarshalAs(UnmanagedType.LPStr)]
		public String	DestinationFileName;
		public ulong CopiedBytes;
		public ulong FileSize;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
		public byte[]	Reserved;
	};

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACEFileDataStruc
	{
		[MarshalAs(UnmanagedType.LPStr)]
		public String	SourceFileName;
		[MarshalAs(UnmanagedType.LPStr)]
		public String	DestinationFileName;
		public uint	Flags;
		public uint	CRC32;
		public uint	Method;
		public uint	Dictionary;
		public ulong	CompressedSize;
		public ulong	Size;
		public uint	Time;
		public uint	Attributes;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
		public byte[]	Reserved;
	};

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACEFilesStruc
	{
		[MarshalAs(UnmanagedType.LPStr)]
		public String	SourceDir;
		[MarshalAs(UnmanagedType.LPStr)]
		public String	FileList;
		[MarshalAs(UnmanagedType.LPStr)]
		public String	ExcludeList;
		/// <summary>
		/// Both bools marshal as 4-byte BOOLs, so together they take 8 bytes before the 60-byte
		/// Reserved block.
		/// </summary>
		public bool	FullMatch;
		public bool	RecurseSubDirs;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
		public byte[]	Reserved;
	};

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACEGlobalDataStruc
	{
		public uint Obj;
		public uint MaxArchiveTestBytes;
		public uint MaxFileBufSize;
		/// <summary>
		/// Embedded by value: its pointer and two uints sit inline between MaxFileBufSize and
		/// DecryptPassword, 12 bytes in a 32-bit process.
		/// </summary>
		public sACECommentStruc Comment;
		[MarshalAs(UnmanagedType.LPStr)]
		public String	DecryptPassword;
		/// <summary>
		/// Boolean is the same type as bool, so this field also marshals as a 4-byte BOOL.
		/// </summary>
		public Boolean UseVBStructures;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
		public byte[]	Reserved1;
		public int		EncryptPassword;
		/// <summary>
		/// Without MarshalAs, a string field takes the struct's CharSet, which defaults to Ansi, so
		/// it goes out as a char pointer like the LPStr fields.
		/// </summary>
		public string	TempDir;
		public int			KeyPath;
		public int		UserAV;
		public int	IsGeneralKey;
		public int		OwnerWindow;
		public int		CompressionLevel;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 56)]
		public byte[]	Reserved2;
		/// <summary>
		/// Delegate fields marshal as native function pointers. The delegate objects must stay
		/// referenced from managed code for as long as the library can still call them; otherwise
		/// the garbage collector may reclaim them and leave the pointer dangling.
		/// </summary>
		public dACEInfoCallback	InfoCallbackProc ;
		public dACEErrorCallback ErrorCallbackProc ;
		public dACERequestCallback RequestCallbackProc ;
		public dACEStateCallback StateCallbackProc ;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
		public byte[]	Reserved3;
	};

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACEProgressDataStruc
	{
		public IntPtr	Addr;
		public uint	Size;
		public ulong TotalProcessedSize;
		public ulong	TotalCompressedSize;
		public ulong	TotalSize;
		public ulong FileProcessedSize;
		public ulong FileCompressedSize;
		public ulong	FileSize;
	};

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct sACEV20CompressionStruc
	{
		/// <summary>
		/// Five 4-byte BOOLs take 20 bytes, and the 64 reserved bytes bring the total to 84. That
		/// is the size sACECompressParamsStruc holds inline for V20Compression.
		/// </summary>
		public bool DoUse;
		public bool DoUseDelta;
		public bool DoUseExe;
		public bool DoUsePic;
		public bool DoUseSound;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
		public byte[]	Reserved;
	};
}
