using System.Collections.Specialized;
using System.Drawing;
using System.ComponentModel;
using DorbeVex.Common.Logging;

namespace DorbeVex.UI.ValidatorControls
{
    /// <summary>
    /// Base of every validation rule; as a Component it can be placed and configured in the forms
    /// designer.
    /// </summary>
    [ToolboxBitmap(typeof(BaseCondition))]
    public abstract class BaseCondition : Component
    {
        private string _customError = string.Empty;

        /// <summary>
        /// With a custom error set, that single message is the only error returned when the value
        /// fails; otherwise the list is empty and subclasses supply their own messages.
        /// </summary>
        public virtual StringCollection GetErrors(string validationString)
        {
            var res = new StringCollection();
            if (_customError != string.Empty && !IsValidAll(validationString)) res.Add(_customError);
            return res;
        }

        [Browsable(true), Localizable(true), DefaultValue(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string CustomError
        {
            get { return _customError; }
            set { _customError = value; }
        }

        public abstract bool IsValidString(string validationString);
        public abstract bool IsValidChar(char validationChar);

        /// <summary>
        /// Stops at the first rejected character; an empty string passes because no character is
        /// checked.
        /// </summary>
        public virtual bool IsValidAllChars(string validationString)
        {
            foreach (char c in validationString)
            {
                if (!IsValidChar(c)) 
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Character checks run first, so the string-level check is skipped once any character
        /// fails.
        /// </summary>
        public bool IsValidAll(string validationString)
        {
            return IsValidAllChars(validationString) && IsValidString(validationString);
        }
    }
}
