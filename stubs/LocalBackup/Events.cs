// Stand-in for the event classes and handlers of the aximp wrapper AxLocalBackupLib (see
// AxAxLocalBackup.cs): each event's arguments as public fields named after its parameters.
namespace AxLocalBackupLib
{
    using LocalBackupLib;

    public delegate void _DAxLocalBackupEvents_DoShowScheduleEventHandler(object sender, _DAxLocalBackupEvents_DoShowScheduleEvent e);
    public delegate void _DAxLocalBackupEvents_BackupStartedEventHandler(object sender, _DAxLocalBackupEvents_BackupStartedEvent e);
    public delegate void _DAxLocalBackupEvents_BackupFinishedEventHandler(object sender, _DAxLocalBackupEvents_BackupFinishedEvent e);
    public delegate void _DAxLocalBackupEvents_RestoreStartedEventHandler(object sender, _DAxLocalBackupEvents_RestoreStartedEvent e);
    public delegate void _DAxLocalBackupEvents_RestoreFinishedEventHandler(object sender, _DAxLocalBackupEvents_RestoreFinishedEvent e);
    public delegate void _DAxLocalBackupEvents_ConfirmDialogEventHandler(object sender, _DAxLocalBackupEvents_ConfirmDialogEvent e);
    public delegate void _DAxLocalBackupEvents_WizardPageChangedEventHandler(object sender, _DAxLocalBackupEvents_WizardPageChangedEvent e);
    public delegate void _DAxLocalBackupEvents_WizardPageControlChangedEventHandler(object sender, _DAxLocalBackupEvents_WizardPageControlChangedEvent e);
    public delegate void _DAxLocalBackupEvents_WizardButtonStateChangedEventHandler(object sender, _DAxLocalBackupEvents_WizardButtonStateChangedEvent e);

    public class _DAxLocalBackupEvents_DoShowScheduleEvent
    {
        public string pwcsFileName;

        public _DAxLocalBackupEvents_DoShowScheduleEvent(string pwcsFileName)
        {
            this.pwcsFileName = pwcsFileName;
        }
    }

    public class _DAxLocalBackupEvents_BackupStartedEvent
    {
        public string pwcsFileName;

        public _DAxLocalBackupEvents_BackupStartedEvent(string pwcsFileName)
        {
            this.pwcsFileName = pwcsFileName;
        }
    }

    public class _DAxLocalBackupEvents_BackupFinishedEvent
    {
        public int hResult;
        public string pwcsDescription;
        public bool bClose;

        public _DAxLocalBackupEvents_BackupFinishedEvent(int hResult, string pwcsDescription, bool bClose)
        {
            this.hResult = hResult;
            this.pwcsDescription = pwcsDescription;
            this.bClose = bClose;
        }
    }

    public class _DAxLocalBackupEvents_RestoreStartedEvent
    {
        public string pwcsFileName;

        public _DAxLocalBackupEvents_RestoreStartedEvent(string pwcsFileName)
        {
            this.pwcsFileName = pwcsFileName;
        }
    }

    public class _DAxLocalBackupEvents_RestoreFinishedEvent
    {
        public int hResult;
        public string pwcsDescription;
        public bool bClose;

        public _DAxLocalBackupEvents_RestoreFinishedEvent(int hResult, string pwcsDescription, bool bClose)
        {
            this.hResult = hResult;
            this.pwcsDescription = pwcsDescription;
            this.bClose = bClose;
        }
    }

    /// <summary>The host answers in lpResult (a DialogResult) to a question asked with lType's buttons.</summary>
    public class _DAxLocalBackupEvents_ConfirmDialogEvent
    {
        /// <summary>
        /// Unlike the other event classes in this file and the aximp-generated ones, this one has
        /// no constructor taking the parameters, so whoever raises it sets the fields after a plain
        /// new.
        /// </summary>
        public string pwcsFileName;
        public int lType;
        public int lpResult;
    }

    public class _DAxLocalBackupEvents_WizardPageChangedEvent
    {
        public _WizardPageEnum oldPage;
        public _WizardPageEnum newPage;

        public _DAxLocalBackupEvents_WizardPageChangedEvent(_WizardPageEnum oldPage, _WizardPageEnum newPage)
        {
            this.oldPage = oldPage;
            this.newPage = newPage;
        }
    }

    public class _DAxLocalBackupEvents_WizardPageControlChangedEvent
    {
        public _WizardControlEnum ctrl;

        public _DAxLocalBackupEvents_WizardPageControlChangedEvent(_WizardControlEnum ctrl)
        {
            this.ctrl = ctrl;
        }
    }

    /// <summary>uPos is the position of the button in CurrentWizardButtons.</summary>
    public class _DAxLocalBackupEvents_WizardButtonStateChangedEvent
    {
        public uint uPos;

        public _DAxLocalBackupEvents_WizardButtonStateChangedEvent(uint uPos)
        {
            this.uPos = uPos;
        }
    }
}
