/*
 * An exception naming one configuration key. Both constructors put the key into the message as
 * "Configuration Error: KeyName = [key]" and keep it for KeyName; the second also keeps the inner
 * exception.
 */
using System;

namespace DorbeVex.Common
{
	/// <summary>
	/// Thrown when the configuration has been corrupted
	/// </summary>
	public class CorruptedConfigurationException : ApplicationException
	{
		/// <summary>
		/// Gets the key name
		/// </summary>
		public string KeyName {
			get { return keyName; }
		}

		/// <param name="keyName">The key name that is corrupted</param>
		public CorruptedConfigurationException(string keyName) : base(string.Format("Configuration Error: KeyName = [{0}]", keyName))
		{
			this.keyName = keyName;
		}

		/// <param name="keyName">The key name that is corrupted</param>
		/// <param name="inner">An inner exception</param>
		public CorruptedConfigurationException(string keyName, Exception inner) : base(string.Format("Configuration Error: KeyName = [{0}]", keyName), inner)
		{
			this.keyName = keyName;
		}

		/// <summary>
		/// Set only by the constructors, so it always matches the key shown in the message.
		/// </summary>
		private readonly string keyName;
	}
}
