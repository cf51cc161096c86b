/*
 * Singleton factory that builds the online backup and recovery wizard steps, forms and containers,
 * and applies the rebrand text colors to the steps. Instance creates a default factory on first
 * read, and its setter lets a subclass take its place. That works because the constructor is
 * protected and several creation methods are virtual. CreateRecoveryBackupWizardForm builds the
 * three recovery steps, links them to each other and adds them to the form in order. The backup
 * form gets only a container here; no steps are added to it.
 */
using System.Drawing;
using DorbeVex;
using SOSLibrary;
using DorbeVex.Common;
using SOSLibrary.TreeView.FSProviders;
using CyveTix.Backup;
using CyveTix.Recovery;

namespace CyveTix
{
    public class OnlineWizardFactory
    {
        /// <summary>
        /// Protected, so instances come only from CreateInstance or from subclasses.
        /// </summary>
        protected OnlineWizardFactory() { }

        #region OnlineBackupWizardFactory Members

        private static OnlineWizardFactory instance;

        #region Backup Wizard Factory method's

        public OnlineBackupStep1 CreateOnlineBackupStep1()
        {
            OnlineBackupStep1 firstStep = new OnlineBackupStep1(new FSDataProvider());

            // In the designer, the settings and rebrand values are not read and the step keeps its
            // defaults.
            if (!DesignerDetector.IsComponentInDesignMode(firstStep))
            {
                firstStep.ucDirsAndFilesProtect.EnableLiveProtect = Settings.Features.EnableLiveProtect;
                firstStep.ForeColor = RebrandManager.TextColor_OnlineBackupWizard_Container;
            }

            return firstStep;
        }

        public virtual OnlineBackupStep2 CreateOnlineBackupStep2()
        {
            return new OnlineBackupStep2() { ForeColor = RebrandManager.TextColor_OnlineBackupWizard_Container };
        }

        public OnlineBackupStep3 CreateOnlineBackupStep3()
        {
            return new OnlineBackupStep3() { ForeColor = RebrandManager.TextColor_OnlineBackupWizard_Container };
        }

        public OnlineBackupStep4 CreateOnlineBackupStep4()
        {
            return new OnlineBackupStep4() { ForeColor = RebrandManager.TextColor_OnlineBackupWizard_Container };
        }

        public OnlineBackupContainer CreateOnlineBackupContainer()
        {
            return new OnlineBackupContainer();
        }

        public WizardForm CreateOnlineBackupWizardForm()
        {
            WizardForm form = new WizardForm();
            form.Size = FormSize;
            // The container is attached here, but no backup steps are added to form.Steps.
            form.WizardContainer = CreateOnlineBackupContainer();

            return form;
        }
        #endregion

        #region Recovery Wizard factory method's

        public virtual OnlineRecoveryStep1 CreateOnlineRecoveryStep1(Account account)
        {
            return new OnlineRecoveryStep1(account);
        }

        public virtual OnlineRecoveryStep2 CreateOnlineRecoveryStep2(Account account)
        {
            return new OnlineRecoveryStep2(account);
        }

        public virtual OnlineRecoveryStep3 CreateOnlineRecoveryStep3(Account account)
        {
            return new OnlineRecoveryStep3(account);
        }

        public virtual WizardForm CreateRecoveryBackupWizardForm(Account account)
        {
            WizardForm form = new WizardForm();
            form.Size = FormSize;

            // The steps are created through the virtual methods so that a subclass can substitute
            // its own.
            OnlineRecoveryStep1 step1 = CreateOnlineRecoveryStep1(account);
            OnlineRecoveryStep2 step2 = CreateOnlineRecoveryStep2(account);
            OnlineRecoveryStep3 step3 = CreateOnlineRecoveryStep3(account);

            step1.ForeColor = RebrandManager.TextColor_OnlineRestoreWizard_Container;
            step2.ForeColor = RebrandManager.TextColor_OnlineRestoreWizard_Container;
            step3.ForeColor = RebrandManager.TextColor_OnlineRestoreWizard_Container;

            form.WizardContainer = CreateWizardContainer();
            // Steps 1 and 3 hold a reference to step 2, and step 2 holds one back to step 1. They
            // are then added in the order 1, 2, 3.
            step1.Step2 = step2;
            step2.Step1 = step1;
            step3.Step2 = step2;
            form.Steps.Add(step1);
            form.Steps.Add(step2);
            form.Steps.Add(step3);

            return form;
        }

        public BaseWizardContainer CreateWizardContainer()
        {
            return new SOSWizardContainer();
        }

        public RecoverPath CreateRecoverPath()
        {
            return new RecoverPath();
        }
        #endregion

        #region Misc
        public static OnlineWizardFactory Instance
        {
            get
            {
                // Created lazily on first read. Setting null makes the next read create a fresh
                // default factory.
                if (instance == null)
                    instance = CreateInstance();

                return instance;
            }
            set
            {
                instance = value;
            }
        }
        protected static OnlineWizardFactory CreateInstance()
        {
            return new OnlineWizardFactory();
        }

        /// <summary>
        /// Returns a new 724 by 437 Size on each call, which both form creators use.
        /// </summary>
        public System.Drawing.Size FormSize { get { return new Size(724, 437); } }
        #endregion

        #endregion
    }
}
