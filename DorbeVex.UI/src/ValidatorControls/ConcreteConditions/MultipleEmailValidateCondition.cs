/*
 * Validates a semicolon-separated list of addresses. GetEmailsToValidate splits the list, and
 * EmailValidateCondition's string, character and error checks then run on each entry separately.
 * Empty or null input falls through to the single-address behaviour. Messages from every failing
 * entry are collected and tagged with that entry, so several bad addresses give several groups of
 * messages.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using DorbeVex.Common.Logging;

namespace DorbeVex.UI.ValidatorControls.ConcreteConditions
{
    public class MultipleEmailValidateCondition : EmailValidateCondition
    {
        private const char SemiColonChar = ';';

        /// <summary>
        /// Any failing entry makes the whole list invalid; input made only of separators and spaces
        /// yields no entries and is accepted.
        /// </summary>
        public override bool IsValidString(string validationString)
        {
            if(string.IsNullOrEmpty(validationString))
            {
                return base.IsValidString(validationString);
            }

            bool isValidString = true;

            string[] emails = GetEmailsToValidate(validationString);

            foreach(string email in emails)
            {
                if(!base.IsValidString(email))
                {
                    isValidString = false;
                    break;
                }
            }

            return isValidString;
        }

        public override StringCollection GetErrors(string validationString)
        {
            if (string.IsNullOrEmpty(validationString))
            {
                return base.GetErrors(validationString);
            }

            StringCollection result = new StringCollection();
            string[] emails = GetEmailsToValidate(validationString);

            foreach (string email in emails)
            {
                StringCollection strs = base.GetErrors(email);
                foreach (string str in strs)
                {
                    // Rewrites the placeholder so that later formatting also names the entry: for
                    // "x@y", a message containing "{0}" gets "{0} instead of 'x@y'".
                    result.Add(str.Replace("{0}", "{0} instead of " + String.Format("'{0}'", email)));
                }
            }

            return result;
        }

        public override bool IsValidAllChars(string validationString)
        {
            if (string.IsNullOrEmpty(validationString))
            {
                return base.IsValidAllChars(validationString);
            }

            bool isValidAll = true;

            string[] emails = GetEmailsToValidate(validationString);

            foreach (string email in emails)
            {
                foreach (char c in email)
                {
                    if (!IsValidChar(c))
                    {
                        isValidAll = false;
                        // The break leaves only this entry's scan; later entries are still
                        // scanned, but the result stays false.
                        break;
                    }
                }
            }

            return isValidAll;
        }
        
        private static string[] GetEmailsToValidate(string validationString)
        {
            List<string> enteredEmails = new List<string>(validationString.Split(SemiColonChar));

            List<string> trimmedEmails = new List<string>();
            enteredEmails.ForEach(
                delegate(string email)
                    {
                        if (String.Empty != email.Trim())
                        {
                            trimmedEmails.Add(email.Trim());
                        }
                    });

            return trimmedEmails.ToArray();
        }
    }
}
