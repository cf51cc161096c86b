using System.Collections.Specialized;
using DorbeVex.Common;

namespace DorbeVex.UI.ValidatorControls
{
    /// <summary>
    /// Length-only rule. Every single char is accepted and only the whole string is checked against
    /// MaxLength.
    /// </summary>
    public class ValidValueCondition : BaseCondition
    {
        #region Properties

        /// <summary>
        /// The maximum length of any chars the user enters.  If the user enters 256 valid chars that
        /// list may not be saved somewhere else if was saved as string(256).
        /// </summary>
        public int MaxLength
        {
            get { return _maxLength; }
            set { _maxLength = value; }
        }
        private int _maxLength = 256;

        public string ParameterName { get; set; }

        #endregion

        /// <summary>
        /// A null string passes. Only text longer than MaxLength fails, so with the default 256 a
        /// 256-char string passes and a 257-char one fails.
        /// </summary>
        public override bool IsValidString( string validationString )
        {
            // It isn't the user that is required to have the value; only the dependant software required that.
            if( validationString == null )
            {
                return true;
            }
            else if( validationString.Length > _maxLength )
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// This is used when single chars are entered by users. Every char is allowed.
        /// </summary>
        /// <param name="validationChar">A char that has been entered by the user.</param>
        /// <returns>True if the char is allowed. </returns>
        public override bool IsValidChar(char validationChar)
        {
            return true;
        }

        public override StringCollection GetErrors( string validationString )
        {
            // When a custom error is set, the base class builds the error list and the length rule
            // below is not used for the message.
            if( this.CustomError != string.Empty )
            {
                return base.GetErrors( validationString );
            }

            StringCollection errors = new StringCollection();
            if( IsValidString( validationString ) )
            {
                return errors;
            }

           // The resource text is formatted with a literal "{0}" as its first argument, so a "{0}"
           // in it stays in the message and ParameterName fills "{1}".
           errors.Add( string.Format( Common.Resources.MB_Condition_ValidValueCondition, "{0}", this.ParameterName ) );
            return errors;
        }
    }
}
