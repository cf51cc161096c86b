/*
 * Keeps the program's window layout, login and first-launch settings in one lazily created
 * instance that the static properties read and write. On first access the instance is loaded by
 * deserializing the SOAP file config.xml from the application path. If that file is missing,
 * unreadable or holds another type, the defaults set in the private constructor are used instead.
 * Setters change only memory: Save writes the current instance back over the file, and Reload
 * replaces it with a fresh read, dropping any unsaved changes.
 */
using System;
using System.IO;
using System.Collections.Specialized;

using System.Runtime.Serialization.Formatters.Soap;

namespace DorbeVex.Common 
{
	/// <summary>
	/// This class reads and writes the configuration settings.
	/// </summary>
	[Serializable]
	public class Config 
	{
		#region Public Properties

		/// <summary>
		/// Contains the last registered login email address.
		/// </summary>
		public static string LastLogin
		{
			get 
			{
				return Instance._lastLogin;
			}
			set 
			{ 
				Instance._lastLogin = value;
			}
		}
    
		/// <summary>
		/// Contains the width of the left part of the main window.
		/// </summary>
		public static int Width
		{
			get 
			{ 
				return Instance._width;
			}
			set 
			{  
				Instance._width = value; 
			}
		}
    
		/// <summary>
		/// Indicates whether to show folders in the main window.
		/// </summary>
		public static bool Folders
		{
			get 
			{ 
				return Instance._folders; 
			}
			set 
			{  
				Instance._folders = value;
			}
		}

		/// <summary>
		/// Indicates whether to show the Backup Now window.
		/// </summary>
		public static bool HideTask
		{
			get 
			{ 
				return Instance._hideTask; 
			}
			set 
			{  
				Instance._hideTask = value;
			}
		}
    
		/// <summary>
		/// Keeps GridView Columns widths.
		/// </summary>
		public static int[] Columns
		{
			get 
			{ 
				// Returns the stored array itself, so a caller that changes its elements changes
				// the settings without going through the setter.
				return Instance._columns; 
			}
			set 
			{  
				Instance._columns = value;
			}
		}

		/// <summary>
		/// If true, program will try to login automatically.
		/// </summary>
		public static bool AutoLogin
		{
			get 
			{ 
				return Instance._autoLogin; 
			}
			set 
			{  
				Instance._autoLogin = value;
			}
		}

		/// <summary>
		/// If true, username and password will be retained from the previous session.
		/// </summary>
		public static bool SavePassword
		{
			get 
			{ 
				return Instance._savePassword; 
			}
			set 
			{  
				Instance._savePassword = value;
			}
		}

		/// <summary>
		/// All user names that were ever used to login in the software.
		/// Is used to display Log In dialog.
		/// </summary>
		public static StringCollection Logins
		{
			get 
			{ 
				return Instance._logins; 
			}
			set 
			{  
				Instance._logins = value;
			}
		}

		public static bool IsMaximized
		{
			get 
			{ 
				return Instance._isMaximized; 
			}
			set 
			{  
				Instance._isMaximized = value;
			}
		}

		public static int FormWidth
		{
			get 
			{ 
				return Instance._formWidth; 
			}
			set 
			{  
				Instance._formWidth = value;
			}
		}

		public static int FormHeight
		{
			get 
			{ 
				return Instance._formHeight; 
			}
			set 
			{  
				Instance._formHeight = value;
			}
		}

		// First Launch values
		public static bool IsFirstLaunch
		{
			get 
			{ 
				return Instance._isFirstLaunch; 
			}
			set 
			{  
				Instance._isFirstLaunch = value;
			}
		}

		public static bool ShowWizard
		{
			get 
			{ 
				return Instance._showWizard; 
			}
			set 
			{  
				Instance._showWizard = value;
			}
		}

		public static bool RunBackupNow
		{
			get 
			{ 
				return Instance._runBackupNow; 
			}
			set 
			{  
				Instance._runBackupNow = value;
			}
		}
		#endregion
		#region Accessor

		static object _lockFlag = new object();

		static Config _instance = null;
		/// <summary>
		/// Every static property goes through this getter, so the first property read or write is
		/// what triggers the file load.
		/// </summary>
		static Config Instance
		{
			get
			{
				if (_instance == null)
					_instance = GetConfigFromFile();
				return _instance;
			}
		}
		#endregion

		#region Public Methods
		public static void Reload()
		{
			// Unlike the Instance getter, this reads the file even when an instance is already
			// loaded. When no file exists, every setting goes back to its default.
			_instance = GetConfigFromFile();
		}
		#endregion

		#region Private Methods
		Config()
		{
			_autoLogin = false;
			_savePassword = false;
			_logins = new StringCollection();
			_width = 200;
			_lastLogin = string.Empty;
			_folders = false;
			_hideTask = false;
			// Default widths for six grid columns, in the order the grid shows them.
			_columns = new int[6]{45, 300, 95,100,350, 120};

			_isMaximized = true;
			_formWidth = 0;
			_formHeight = 0;

			// These start true so that a run with no saved file, or one whose file fails to load,
			// is treated as a first launch.
			_isFirstLaunch = true;
			_showWizard = true;
			_runBackupNow = true;
		}

		static Config GetConfigFromFile()
		{
			lock(_lockFlag)
			{
				try
				{
					// The path is the application path plus a backslash and the file name, and it
					// is used again when saving.
					if(File.Exists(Services.SOSApplicationPath + @"\config.xml"))
					{
						using(FileStream reader = new FileStream(Services.SOSApplicationPath + @"\config.xml", FileMode.Open))
						{					
							SoapFormatter format = new SoapFormatter();
							// Simple assembly style writes and matches the assembly by name
							// without its version, so a file saved by one build can still be read
							// by another.
							format.AssemblyFormat  = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;

							// The as-cast gives null when the file holds some other serialized
							// type; that case falls through to the defaults below.
							Config temp = format.Deserialize(reader) as Config;

							if(temp != null)
								return temp;

						}
					}
				}
				catch(Exception) {} // Doesn't matter if it failed! just return the default!

				// Return default settings.
				return new Config();
			}
		}

		public static void Save()
		{
			// FileMode.Create replaces any existing file. Exceptions from opening or writing are
			// not caught here, unlike when loading.
			using(FileStream writer = new FileStream(Services.SOSApplicationPath + @"\config.xml", FileMode.Create))
			{
				SoapFormatter format = new SoapFormatter();
				format.AssemblyFormat  = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
				// Going through Instance means that saving before any setting was touched first
				// loads the file or the defaults, then writes that object.
				format.Serialize(writer, Instance);
			}
		}
		#endregion

		#region Private Data
		/// <summary>
		/// SoapFormatter serializes these private fields by name, so renaming or adding one changes
		/// what is written to config.xml.
		/// </summary>
		private bool _autoLogin;
		private bool _savePassword;
		private StringCollection _logins;
		private int _width = 200;
		private string _lastLogin;
		private bool _folders;
		private bool _hideTask;
		private int[] _columns;
		private bool _isMaximized;
		private int _formWidth;
		private int _formHeight;
		private bool _isFirstLaunch;
		private bool _showWizard;
		private bool _runBackupNow;
		#endregion
	}
}
