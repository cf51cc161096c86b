/*
 * Holds proxy and dial-up settings as a lazily loaded singleton, persisted as XML in the local
 * settings folder. Instance loads the file once through GetInternetSettings, which falls back to
 * defaults when the file is missing, unreadable or empty, and it applies the proxy when one is
 * enabled. The static underscore properties read and write Instance rather than this object, so
 * ToTrace, GetProxyObject and Save always work on the singleton's values.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace DorbeVex.Common
{
	[Serializable]
	public class InternetSettings
	{
		public static InternetSettings Instance
		{
			get
			{
				if(_instance == null)
				{
					_instance = new InternetSettings();
					// GetInternetSettings never returns null, so after this line Instance is set
					// and later reads skip loading.
					_instance = GetInternetSettings();
					if(_instance != null && _instance.ProxyEnable)
						_instance.ApplyProxy();
				}
				return _instance;
			}
		}
		
		private static InternetSettings GetInternetSettings()
		{
			lock(_lockFlag)
			{
				string fileFullPath = GetInternetSettingsFileFullPath();
				if(File.Exists(fileFullPath))
				{
					XmlSerializer serializer = new XmlSerializer (typeof (InternetSettings));
					// Invalid or empty configuration - do nothing
					TextReader reader = new StreamReader (fileFullPath);
					try
					{
						InternetSettings resSett = (InternetSettings)serializer.Deserialize (reader);
						if(resSett != null)
							return resSett;
					}
					catch(Exception) {}
					finally
					{
						reader.Close ();
					}
				}
				return new InternetSettings();
			}
		}
		
		public void Save ()
		{
			string fileFullPath = GetInternetSettingsFileFullPath();
			if (string.IsNullOrEmpty(fileFullPath))
				return;
			// A failure while serializing becomes CorruptedConfigurationException; one raised
			// while opening the StreamWriter happens outside the try and propagates unchanged.
			XmlSerializer serializer = new XmlSerializer (Instance.GetType());
			TextWriter writer = new StreamWriter (fileFullPath);
			try
			{
				serializer.Serialize (writer, Instance);
			}
			catch(Exception) 
			{
				throw new CorruptedConfigurationException ("settings");
			}
			finally
			{
				writer.Close ();
			}
		}
		
		private static string GetInternetSettingsFileFullPath()
		{
			string usrSettings = Services.GetLocalPath (string.Empty);
			return Path.Combine (usrSettings, _fileName);
		}
		
		public void ApplyProxy ()
		{
			SysLog.Info ("Proxy Apply: {0}.", ToTrace ());
			// Assigns null when the proxy is disabled, which leaves WebRequest with no default
			// proxy.
			System.Net.WebRequest.DefaultWebProxy = GetProxyObject ();
		}
		
		public System.Net.IWebProxy GetProxyObject ()
		{
			// Returns null when no instance exists yet or the proxy is disabled; otherwise it
			// builds a WebProxy from the trimmed address and the stored port.
			if (_instance == null)
				return null;
			
			System.Net.IWebProxy prox = null;
			if(_proxyEnable)
			{
		    	prox = new System.Net.WebProxy(_address.Trim(), _port);
			    // A missing or empty user gives a proxy without credentials.
			    if(!string.IsNullOrEmpty(_instance.User))
				{
				    prox.Credentials = new System.Net.NetworkCredential (_user, _password);
				}
			}
			else prox = null;
			return prox;
		}
		
		private string ToTrace ()
		{
			if(_proxyEnable)
			{
				if(!string.IsNullOrEmpty(_user))
					return String.Format("server:{0}, port:{1}, login {2}, password {3}", _address.Trim(), _port, _user, "****");
				return String.Format("server:{0}, port:{1}. Without authentication", _address.Trim(), _port);
			}
			return "disable proxy";
		}
		
		public bool EnableAutoDialup;
		public bool ProxyEnable;
				
		public string Address;
		public int    Port;
		public string User;
		public string Password;
		
		
		public static bool _enableAutoDialup
		{
			get
			{
				return Instance.EnableAutoDialup;
			}
			set
			{
				Instance.EnableAutoDialup = value;
			}
		}
		
		public static bool _proxyEnable
		{
			get
			{
				return Instance.ProxyEnable;
			}
			set
			{
				Instance.ProxyEnable = value;
			}
		}

		public static string _address
		{
			get
			{
				return Instance.Address;
			}
			set
			{
				Instance.Address = value;
			}
		}
		
		public static int _port
		{
			get
			{
				return Instance.Port;
			}
			set
			{
				Instance.Port = value;
			}
		}
		
		public static string _user
		{
			get
			{
				return Instance.User;
			}
			set
			{
				Instance.User = value;
			}
		}
		
		public static string _password
		{
			get
			{
				return Instance.Password;
			}
			set
			{
				Instance.Password = value;
			}
		}
		
		/// <summary>
		/// Guards only the file read in GetInternetSettings; the lazy check in Instance runs
		/// outside this lock.
		/// </summary>
		static object _lockFlag = new object ();
		static InternetSettings _instance = null;
		static string _fileName = "InternetSettings.xml";
	}
}
