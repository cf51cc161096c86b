using System;
using System.Collections;
using System.Globalization;
using System.Xml;

namespace DorbeVex.Common
{
    /// <summary>
    /// Result of checking one settings key against its rules.
    /// </summary>
    public enum TValidateResult
    {
        Valid,
        Required,
        Empty,
        WrongFormat
    }

    /// <summary>
    /// Key store of an application settings file: the add elements of its appSettings section
    /// (&lt;add key="..." value="..."/&gt;). A key that the file lacks reads as null.
    /// </summary>
    public abstract class ApplicationConfig
    {
        protected static ApplicationConfig instance;
        protected static readonly object syncRoot = new object();
        protected Hashtable keys = new Hashtable();

        public static ApplicationConfig Keys
        {
            get { return instance; }
        }

        /// <summary>
        /// Reads the file's keys in place of those loaded before; false when the file is missing.
        /// </summary>
        public virtual bool Load(string path)
        {
            if (!System.IO.File.Exists(path))
                return false;
            var document = new XmlDocument();
            document.Load(path);
            var loaded = new Hashtable();
            foreach (XmlElement add in document.SelectNodes("/configuration/appSettings/add"))
                loaded[add.GetAttribute("key")] = add.GetAttribute("value");
            keys = loaded;
            return true;
        }

        public string this[string key]
        {
            get { return (string)keys[key]; }
        }

        public int GetInt(string key)
        {
            int value;
            int.TryParse(this[key], NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            return value;
        }

        public decimal GetDecimal(string key)
        {
            decimal value;
            decimal.TryParse(this[key], NumberStyles.Number, CultureInfo.InvariantCulture, out value);
            return value;
        }

        /// <summary>
        /// "true" (any case) and "1" read as true; anything else, or a missing key, as false.
        /// </summary>
        public bool GetBool(string key)
        {
            string value = this[key];
            return value == "1" || string.Equals(value, bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }

        protected TValidateResult KeyIsValid(string name, Type keyType, bool required, bool canBeEmpty)
        {
            string value = this[name];
            if (value == null)
                return required ? TValidateResult.Required : TValidateResult.Valid;
            if (value.Length == 0)
                return canBeEmpty ? TValidateResult.Valid : TValidateResult.Empty;
            try
            {
                Convert.ChangeType(keyType == typeof(bool) && (value == "0" || value == "1") ? (object)(value == "1") : value, keyType, CultureInfo.InvariantCulture);
                return TValidateResult.Valid;
            }
            catch (FormatException)
            {
                return TValidateResult.WrongFormat;
            }
            catch (OverflowException)
            {
                return TValidateResult.WrongFormat;
            }
        }
    }
}
