/*
 * Carries the FinishResult chosen at the end of a wizard; it does not derive from EventArgs.
 */
namespace CyveTix
{
    public class FinishWizardEventArgs
    {
        FinishResult _result;

        public FinishWizardEventArgs(FinishResult result)
        {
            _result = result;
        }

        public FinishResult Result { get { return _result; } }
    }
}
