/*
 * Runs a step-by-step wizard. WizardForm holds an ordered BaseWizardStepCollection and a
 * BaseWizardContainer that shows one step at a time, and it listens to the container's Back, Next,
 * Finish and Load events. Moving forward checks AllowNext on the current step, then loads the next
 * step's values on a background thread while a wait box is shown. CurrentStep advances only after
 * that load returns true, back on the UI thread. Finishing stores the FinishResult, passes it to
 * each step and closes the form, so callers read FinishResult after the form closes. The container
 * must be set before the form loads or activates, since CurrentStep and OnActivated use it without
 * a null check.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DorbeVex.UI;
using DorbeVex.Common;
using IDisposable = System.IDisposable;

namespace CyveTix
{
    public delegate void FinishWizardEventHandler (object sender, FinishWizardEventArgs args);

    public class WizardForm : NoneBorderForm
    {
        /// <summary>
        /// Index into Steps; it is only valid while 0 &lt;= value &lt; Steps.Count.
        /// </summary>
        private int currentStep;
        FinishResult finishResult;

        /// <summary>
        /// Set when a forward move starts; LoadValuesDone disposes it on the UI thread.
        /// </summary>
        IDisposable waitBox;

        private readonly BaseWizardStepCollection steps = new BaseWizardStepCollection();
        public BaseWizardContainer wizardContainer;
        /// <summary>
        /// Limits OnActivated's focus call to the first activation.
        /// </summary>
        private bool firstActivate = true;

        private System.ComponentModel.Container components = null;

        public WizardForm()
        {
            InitializeComponent();
        }

        public override string TitleText
        {
            get
            {
                return base.TitleText;
            }
            set
            {
                base.TitleText = value;

                // A title set before any container is attached is not forwarded to it.
                if (this.wizardContainer != null)
                {
                    this.wizardContainer.TitleFormText = value;
                }
            }
        }

        public FinishResult FinishResult
        {
            get { return this.finishResult; }
            set { this.finishResult = value; }
        }

        public BaseWizardStepCollection Steps
        {
            get { return steps; }
        }

        public BaseWizardContainer WizardContainer
        {
            get
            {
                return wizardContainer;
            }
            set
            {
                if (this.wizardContainer != null)
                {
                    // Removes every control on the form, not just the old container, before its
                    // handlers are detached.
                    Controls.Clear();

                    // Detaching stops the replaced container from still driving this form's step
                    // logic.
                    this.wizardContainer.Finish -= new FinishWizardEventHandler(WizardContainer_Finish);
                    this.wizardContainer.ClickBack -= new EventHandler(WizardContainer_ClickBack);
                    this.wizardContainer.ClickNext -= new EventHandler(WizardContainer_ClickNext);
                    this.wizardContainer.Load -= new EventHandler(WizardContainer_Load);
                }

                wizardContainer = value;

                if (this.wizardContainer != null)
                {
                    this.Controls.Add(this.wizardContainer);

                    this.wizardContainer.Finish += new FinishWizardEventHandler(WizardContainer_Finish);
                    this.wizardContainer.ClickBack += new EventHandler(WizardContainer_ClickBack);
                    this.wizardContainer.ClickNext += new EventHandler(WizardContainer_ClickNext);
                    this.wizardContainer.Load += new EventHandler(WizardContainer_Load);
                    // Fills the form so the container becomes the whole visible wizard.
                    wizardContainer.Dock = DockStyle.Fill;
                }
            }
        }

        protected int CurrentStep
        {
            get
            {
                return currentStep;
            }
            set
            {
                this.currentStep = value;
                // Throws if the value is outside Steps, so callers must stay in range.
                BaseWizardStep step = Steps [this.currentStep];

                this.wizardContainer.SetStep (step);
                // Shows Finish only on the last index; with 4 steps, index 3 gives 3 + 1 == 4.
                wizardContainer.SetFinishText (this.currentStep + 1 == Steps.Count);
                // Back is hidden on the first step and shown on every other step.
                this.wizardContainer.BackButton.Visible = !(this.currentStep == 0);
            }
        }

        protected void WizardContainer_Finish (object sender, FinishWizardEventArgs args)
        {
            this.finishResult = args.Result;

            // Each step gets the same result, in collection order, before the form closes.
            foreach (BaseWizardStep step in Steps) {
                step.ProcessFinishRequest (this.finishResult);
            }

            this.Close ();
        }

        private void WizardContainer_ClickBack (object sender, System.EventArgs e)
        {
            // Back on the first step ends the wizard with Skip instead of moving.
            if (this.CurrentStep == 0) {
                this.WizardContainer_Finish (this, new FinishWizardEventArgs (CyveTix.FinishResult.Skip));
            } else {
                // Decrementing goes through the setter, so the container is refreshed for the
                // earlier step.
                this.CurrentStep--;
            }
        }

        public virtual void WizardContainer_ClickNext (object sender, System.EventArgs e)
        {
            bool finish = this.CurrentStep + 1 == this.Steps.Count;
            BaseWizardStep currentStep = this.Steps [this.CurrentStep];

            if (finish)
            {
                // The last step must implement IFinishStep, or this cast throws.
                IFinishStep step = (IFinishStep) currentStep;
                FinishResult result = step.FinishWizard();

                // CanFinish is read after FinishWizard runs, so the step can refuse to close based
                // on that call's outcome.
                if (step.CanFinish)
                {
                    this.WizardContainer_Finish(this, new FinishWizardEventArgs(result));
                }
            }
            else
            {
                if (!currentStep.AllowNext())
                {
                    return;
                }

                // The wait box stays up and the current step stays disabled until LoadValuesDone
                // runs.
                this.waitBox = WaitBox.ShowBox(Resources.PleaseWait, this.wizardContainer);
                currentStep.Enabled = false;
                BaseWizardStep nextStep = this.Steps [CurrentStep + 1];

                Func<bool> handler = new Func<bool>(nextStep.LoadValues);
                // The delegate itself is passed as the async state so LoadValuesDone can call
                // EndInvoke on the same instance.
                handler.BeginInvoke (LoadValuesDone, handler);
            }
        }

        /// <summary>
        /// Runs on the background thread once LoadValues finishes, which is why every UI change
        /// goes through Invoke.
        /// </summary>
        private void LoadValuesDone (IAsyncResult ar)
        {
            Func<bool> nextStep = (Func<bool>)ar.AsyncState;
            try {
                bool ret = nextStep.EndInvoke (ar);

                // A false result calls LoadValuesFailed and returns without advancing.
                if (!ret)
                {
                    if (this.InvokeRequired)
                    {
                        Invoke (new MethodInvoker (() => Steps [CurrentStep + 1].LoadValuesFailed ()));
                    }
                    else
                    {
                        this.Steps [CurrentStep].LoadValuesFailed ();
                    }
                    return;
                }
            } catch (Exception err) {
                // An exception from LoadValues is logged, and the wizard stays on the current
                // step.
                SysLog.Error (err, "nextStep.LoadValuesDone()");
                return;
            } finally {
                // The finally block runs on success, on a false result and on an exception alike,
                // so the step is always re-enabled and the wait box closed.
                if (this.InvokeRequired)
                {
                    Invoke (new MethodInvoker (() =>
                           {
                               this.Steps [CurrentStep].Enabled = true;
                               this.waitBox.Dispose ();
                           }));
                }
                else
                {
                    this.Steps [CurrentStep].Enabled = true;
                    this.waitBox.Dispose ();
                }
            }
            if (this.InvokeRequired)
            {
                // Only a successful load reaches here, and CurrentStep is advanced on the UI
                // thread.
                Invoke (new MethodInvoker (LoadValuesFinish));
                return;
            }
            LoadValuesFinish ();           
        }

        private void LoadValuesFinish ()
        {
            this.CurrentStep ++;
        }

        private void WizardContainer_Load (object sender, System.EventArgs e)
        {
            // With no steps, nothing is shown and CurrentStep is never set.
            if (Steps.Count > 0)
            {
                BaseWizardStep nextStep = this.Steps [0];
            
                // The first step loads synchronously on the UI thread, and its result is ignored.
                nextStep.LoadValues ();

                this.CurrentStep = 0;
            }
        }

        protected override void OnActivated (EventArgs e)
        {
            base.OnActivated (e);

            if (this.firstActivate)
            {
                this.firstActivate = false;
                // Sets focus once, on the form's first activation only.
                this.wizardContainer.SetNextFocus ();
            }
        }

        #region Windows Form Designer generated code
        private void InitializeComponent ()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardForm));
            this.SuspendLayout();
            // 
            // WizardForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Name = "WizardForm";
            this.ResumeLayout(false);
        }
        #endregion

        protected override void Dispose (bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose ();
            }

            base.Dispose (disposing);
        }
    }
}
