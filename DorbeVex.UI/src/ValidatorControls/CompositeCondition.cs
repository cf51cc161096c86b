/*
 * Combines child conditions with logical AND: a string passes only if every child accepts each
 * character and the whole string, and an empty collection accepts everything. Children run in
 * insertion order, and the first failure stops the check. GetErrors concatenates each child's
 * messages in that order unless CustomError is set, in which case the single custom message
 * replaces them.
 */
using System.Collections.Specialized;

namespace DorbeVex.UI.ValidatorControls
{
    public class CompositeCondition : BaseCondition
    {
        private ConditionCollection _conditions;

        public CompositeCondition()
        {
            _conditions = new ConditionCollection();
        }

        public ConditionCollection Conditions
        {
            get { return _conditions; }
        }

        public override bool IsValidString(string validationString)
        {
            foreach (BaseCondition c in _conditions)
            {
                if (!c.IsValidString(validationString)) 
                    return false;
            }
            return true;
        }

        public override bool IsValidChar(char validationChar)
        {
            foreach (BaseCondition c in _conditions)
            {
                if (!c.IsValidChar(validationChar)) 
                    return false;
            }
            return true;
        }

        public override StringCollection GetErrors(string validationString)
        {
            if (CustomError != string.Empty) 
                return base.GetErrors(validationString);

            var res = new StringCollection();
            foreach (BaseCondition c in _conditions)
            {
                StringCollection strs = c.GetErrors(validationString);
                foreach (string str in strs) res.Add(str);
            }

            return res;
        }
    }
}
