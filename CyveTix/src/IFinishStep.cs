/*
 * Defines the last wizard step: WizardForm calls FinishWizard, then finishes only if CanFinish is
 * true.
 */
using CyveTix.Backup;

namespace CyveTix
{
    public interface IFinishStep
    {
        FinishResult FinishWizard ();
        bool CanFinish { get; }
    }
}
