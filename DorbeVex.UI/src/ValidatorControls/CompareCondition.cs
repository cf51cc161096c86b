/*
 * Checks a whole string against a second value: ControlToCompare's Text when that control is set,
 * otherwise ValueToCompare. The comparison is either of strings or of parsed Int32 numbers, and
 * characters are never restricted. IsValidString delegates to Compare, while GetErrors first
 * reports any operand that fails to parse as Int32 and then a message chosen by CompareOperation.
 * Operations other than Equal, NotEqual and NotGreater throw NotSupportedException.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using DorbeVex.Common;
using DorbeVex.Common.Logging;

namespace DorbeVex.UI.ValidatorControls
{
    public class CompareCondition : BaseCondition
    {
        private string _valueToCompare = string.Empty;
        private CompareOperation _compareOperation;
        private CompareType _compareType;
        private ValidatedControl _controlToCompare;

        public override bool IsValidString(string validationString)
        {
            // The control is read on every call, so its current Text is compared.
            string value2 = _controlToCompare == null ? _valueToCompare : _controlToCompare.Text;
            return Compare(validationString, value2, _compareType, _compareOperation);
        }

        public override bool IsValidChar(char validationChar)
        {
            return true;
        }

        public override StringCollection GetErrors(string validationString)
        {
            if (CustomError != string.Empty) 
                return base.GetErrors(validationString);

            var res = new StringCollection();
            // Valid input returns an empty list before any message is built.
            if (IsValidAll(validationString)) return res;

            string val2 = _controlToCompare == null ? _valueToCompare : _controlToCompare.Text;
            // The second operand is named by the control's ValidatingName, or by the literal
            // ValueToCompare when no control is set.
            string name = _controlToCompare == null ? _valueToCompare : _controlToCompare.ValidatingName;

            // In Int32 mode a parse failure replaces the comparison message; each failing side
            // adds one message, and any such message ends the method early.
            if (_compareType == CompareType.Int32)
            {
                try {
                    ParseInt32(validationString);
                }
                catch (FormatException) {
                    // The edited value keeps the "{0}" placeholder, while the other operand is
                    // named directly below.
                    res.Add(String.Format(Resources.MB_Condition_CompareBadInt32Condition, "{0}"));
                }
                catch (OverflowException) {
                    res.Add(String.Format(Resources.MB_Condition_CompareBadInt32Condition, "{0}"));
                }

                try {
                    ParseInt32(val2);
                }
                catch (FormatException) {
                    res.Add(String.Format(Resources.MB_Condition_CompareBadInt32Condition, name));
                }
                catch (OverflowException) {
                    res.Add(String.Format(Resources.MB_Condition_CompareBadInt32Condition, name));
                }
                if (res.Count > 0) return res;
            }

            // Reports the relation that was required; for PortValidateCondition with "70000", both
            // sides parse, 70000 <= 65535 is false, and the NotGreater message is added.
            switch (_compareOperation)
            {
                case CompareOperation.Equal:
                    res.Add(String.Format( Resources.MB_Condition_CompareEqualCondition , "{0}", name));
                    break;
                case CompareOperation.NotEqual:
                    res.Add(String.Format(Resources.MB_Condition_CompareNotEqualCondition , "{0}", name));
                    break;
                case CompareOperation.NotGreater:
                    res.Add(String.Format(Resources.MB_Condition_CompareNotGreaterCondition, "{0}", name));
                    break;
                default:
                    throw new NotSupportedException();
            }

            return res;
        }

        private int ParseInt32(string value)
        {
            // Empty text counts as zero, so an empty field passes NotGreater against a
            // non-negative number.
            if (value == string.Empty) 
                return 0;
            
            // int.Parse throws OverflowException for values beyond the Int32 range; callers
            // catch it alongside FormatException.
            return int.Parse(value);
        }

        private bool Compare(string value1, string value2, CompareType compareType, CompareOperation compareOperation)
        {
            switch (compareType)
            {
                case CompareType.String:
                    switch (compareOperation)
                    {
                        case CompareOperation.Equal:
                            return value1 == value2;
                        case CompareOperation.NotEqual:
                            return value1 != value2;
                        case CompareOperation.NotGreater:
                            // string.Compare orders by the current culture, not by ordinal code
                            // points.
                            return string.Compare(value1, value2) <= 0;
                        default:
                            throw new NotSupportedException();
                    }
                case CompareType.Int32:
                    int int1, int2;
                    // An operand that is not a valid Int32, including an out-of-range one such as
                    // "99999999999", makes the comparison return false rather than throw.
                    try {
                        int1 = ParseInt32(value1);
                        int2 = ParseInt32(value2);
                    }
                    catch (FormatException) {
                        return false;
                    }
                    catch (OverflowException) {
                        return false;
                    }

                    switch (compareOperation)
                    {
                        case CompareOperation.Equal:
                            return int1 == int2;
                        case CompareOperation.NotEqual:
                            return int1 != int2;
                        case CompareOperation.NotGreater:
                            return int1 <= int2;
                        default:
                            throw new NotSupportedException();
                    }
                default:
                    throw new NotSupportedException();
            }
        }

        public ValidatedControl ControlToCompare
        {
            get { return _controlToCompare; }
            set { _controlToCompare = value; }
        }

        [DefaultValue("")]
        public string ValueToCompare
        {
            get { return _valueToCompare; }
            set { _valueToCompare = value; }
        }

        [DefaultValue(CompareOperation.Equal)]
        public CompareOperation CompareOperation
        {
            get { return _compareOperation; }
            set { _compareOperation = value; }
        }

        [DefaultValue(CompareType.String)]
        public CompareType CompareType
        {
            get { return _compareType; }
            set { _compareType = value; }
        }
    }
}
