using System.Windows.Forms;

namespace CyveTix
{
    /// <summary>
    /// A page of a wizard. The wizard loads it before showing it, asks it before leaving it and
    /// tells it how the wizard ended; by default a step loads, lets go and ignores the end.
    /// </summary>
    public class BaseWizardStep : UserControl
    {
        /// <summary>
        /// Loads what the step shows; false keeps the wizard on the step before (then
        /// LoadValuesFailed runs). It may run on a pool thread.
        /// </summary>
        public virtual bool LoadValues()
        {
            return true;
        }

        public virtual void LoadValuesFailed()
        {
        }

        /// <summary>
        /// Whether Next may leave the step; a step that refuses tells the user why.
        /// </summary>
        public virtual bool AllowNext()
        {
            return true;
        }

        public virtual void ProcessFinishRequest(FinishResult finishResult)
        {
        }
    }
}
