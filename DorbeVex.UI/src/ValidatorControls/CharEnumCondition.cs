/*
 * Accepts a string only when each character falls into at least one class switched on in the
 * AllowedSymbols flags, with CustomChars as an explicit extra set. IsValidChar does the
 * per-character test and IsValidString accepts everything, so BaseCondition.IsValidAll reduces to
 * a character scan. GetErrors rescans the input and builds one message naming the distinct
 * rejected characters and whether whitespace was among them.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using DorbeVex.Common;
using DorbeVex.Common.Logging;

namespace DorbeVex.UI.ValidatorControls
{
    public class CharEnumCondition : BaseCondition
    {
        /// <summary>
        /// Any makes IsValidChar accept every character without checking other flags; the field is
        /// protected so CharEnumExpulsionCondition can reuse it as a forbidden set.
        /// </summary>
        protected AllowedSymbols _allowedSymbols = AllowedSymbols.Any;
        private string _customChars = string.Empty;
        
        public virtual AllowedSymbols AllowedSymbols { get { return _allowedSymbols; } set { _allowedSymbols = value; }}
        public string CustomChars { get { return _customChars; } set { _customChars = value; }}

        private bool IsEnLetter(char ch)
        {
            return (ch >= 'a' && ch <= 'z') || (ch >= 'A' && ch <= 'Z');
        }

        /// <summary>
        /// Each flag is tested on its own and the first match accepts, so combining flags widens
        /// the set; Digits | Custom with CustomChars "-" accepts '7' and '-' but rejects 'x'.
        /// </summary>
        public override bool IsValidChar(char ch)
        {
            if (_allowedSymbols == AllowedSymbols.Any) 
                return true;

            bool isLetter = char.IsLetter(ch);
            if (isLetter && ((_allowedSymbols & AllowedSymbols.Letters) == AllowedSymbols.Letters)) return true;

            bool isEnLetter = char.IsLetter(ch) && IsEnLetter(ch);
            if (isEnLetter && ((_allowedSymbols & AllowedSymbols.EnLetters) == AllowedSymbols.EnLetters)) return true;

            // чтобы не ловить папские буквы, оставив эти доступными только одному алфавиту
            bool isOtherLetter = char.IsLetter(ch) && !IsEnLetter(ch);
            if (isOtherLetter && ((_allowedSymbols & AllowedSymbols.NoEnLetters) == AllowedSymbols.NoEnLetters)) return true;

            bool isDigit = char.IsDigit(ch);
            if (isDigit && ((_allowedSymbols & AllowedSymbols.Digits) == AllowedSymbols.Digits)) return true;

            // An empty CustomChars matches nothing, so the Custom flag then adds no characters.
            bool isCustom = _customChars.IndexOfAny(new[] { ch }) != -1;
            if (isCustom &&  ((_allowedSymbols & AllowedSymbols.Custom) == AllowedSymbols.Custom)) return true;

            bool isOtherSymbol = !isLetter && !isDigit && isCustom;
            if (isOtherSymbol && ((_allowedSymbols & AllowedSymbols.Other) == AllowedSymbols.Other)) return true;

            return false;
        }

        /// <summary>
        /// There is no whole-string rule, so an empty string passes.
        /// </summary>
        public override bool IsValidString(string validationString)
        {
            return true;
        }

        public override StringCollection GetErrors(string validationString)
        {
            if (CustomError != string.Empty) return base.GetErrors(validationString);
            var res = new StringCollection();

            // Collects each rejected non-whitespace character once, in first-seen order, while
            // rejected whitespace only sets blank; with Digits allowed, "1a b a" gives str "a" and
            // blank true.
            var str = new StringBuilder(validationString.Length);
            bool blank = false;
            foreach (char ch in validationString)
            {
                if (!IsValidChar(ch))
                {
                    if (char.IsWhiteSpace(ch))
                        blank = true;
                    else
                    {
                        bool found = false;
                        for (int i = 0; i < str.Length; i++)
                        {
                            if (str[i] == ch)
                            {
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                            str.Append(ch);
                    }
                }
            }

            // Passing "{0}" as an argument keeps that placeholder in the text; valid input matches
            // no branch and returns an empty list.
            if (str.Length == 0 && blank != false)
                res.Add( Resources.MB_Condition_CharEnumCondition_Blanks);
            else if (str.Length != 0 && blank != false)
                res.Add(String.Format(Resources.MB_Condition_CharEnumCondition_BlanksAndNotBlanks, "{0}", str));
            else if (str.Length != 0 && !blank)
                res.Add(String.Format(Resources.MB_Condition_CharEnumCondition_NotBlanks , "{0}", str));

            return res;
        }
    }
}
