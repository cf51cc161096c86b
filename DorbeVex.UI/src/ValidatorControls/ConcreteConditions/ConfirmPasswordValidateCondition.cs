/*
 * Applies the PasswordValidateCondition rules, whose constructor runs first, then appends an
 * equality check against ControlToCompare that carries a fixed custom message. Until a control is
 * set, the text is compared with the empty ValueToCompare.
 */
using DorbeVex.Common;
using DorbeVex.Common.Logging;

namespace DorbeVex.UI.ValidatorControls.ConcreteConditions
{
    public class ConfirmPasswordValidateCondition : PasswordValidateCondition
    {
        private CompareCondition _cndEqual = new CompareCondition();

        public ConfirmPasswordValidateCondition()
        {
            _cndEqual.CompareOperation = CompareOperation.Equal;
            _cndEqual.CustomError = Resources.MB_Condition_ConfirmPasswordValidateCondition;
            Conditions.Add(_cndEqual);
        }

        public ValidatedControl ControlToCompare
        {
            get { return _cndEqual.ControlToCompare; }
            set { _cndEqual.ControlToCompare = value; }
        }
    }
}
