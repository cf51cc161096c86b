/*
 * Declares the managed side of a COM backup component: creatable classes whose extern methods the
 * runtime forwards to a native object, the interfaces those calls go through, an event source
 * interface, and enums for wizard pages, controls, buttons and task results. Creating one of the
 * ComImport classes with new activates the native object by its class GUID. Calling a member then
 * goes through the matching interface, by DispId for the dispatch-only ones. GUIDs, DispIds and
 * parameter marshaling are never checked at compile time, so they must match what the native
 * server registers. The delegate types at the end mirror the event methods one for one.
 */
namespace LocalBackupLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// Flag 2 is TypeLibTypeFlags.FCanCreate; with ComImport, new LocalBackupHelperClass() asks COM
    /// for an instance by the GUID below and throws a COMException if that class is not registered
    /// on the machine.
    /// </summary>
    [TypeLibType(((short)(2)))]
    [GuidAttribute("44C656E6-0515-11E0-B88E-001D60AF2322")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class LocalBackupHelperClass : ILocalBackupHelper, LocalBackupHelper
    {
        
        /// <summary>
        /// Having no body, the method is routed by the runtime to the COM object through
        /// ILocalBackupHelper; without PreserveSig, a failing HRESULT from the server is thrown as
        /// an exception rather than returned.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveBackupSets([In] [MarshalAs(UnmanagedType.BStr)] string bstrFullPathToBackup);
    }
    
    /// <summary>
    /// 4288 is FDual, FNonExtensible and FDispatchable combined, and with no InterfaceType
    /// attribute the interop default is dual, so early-bound calls use the vtable in declaration
    /// order; adding or reordering members here would call the wrong slot.
    /// </summary>
    [TypeLibType(((short)(4288)))]
    [GuidAttribute("44C656DE-0515-11E0-B88E-001D60AF2322")]
    [ComImport()]
    public interface ILocalBackupHelper
    {
        /// <summary>
        /// The path is marshaled as a BSTR allocated for the duration of the call; a null string
        /// arrives on the native side as a null BSTR.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveBackupSets([In] [MarshalAs(UnmanagedType.BStr)] string bstrFullPathToBackup);
    }
    
    /// <summary>
    /// 4096 is FDispatchable and InterfaceType 2 is InterfaceIsIDispatch, so every call goes
    /// through IDispatch::Invoke keyed by the member's DispId; member order does not matter here,
    /// but each DispId must equal the server's.
    /// </summary>
    [TypeLibType(((short)(4096)))]
    [GuidAttribute("44C656E1-0515-11E0-B88E-001D60AF2322")]
    [ComImport()]
    [InterfaceType(((short)(2)))]
    public interface _DAxLocalBackup
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShowBackupUI();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShowRestoreUI();
        
        /// <summary>
        /// bRunNow is declared as int, not bool, so whatever integer the caller passes reaches the
        /// server unchanged.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShowAfterScheduleSettingUI(int bRunNow);
        
        /// <summary>
        /// DispIds skip 4 here and 8 to 10 further down; since dispatch is by id, the numbers must
        /// stay exactly as the server defines them and must not be renumbered to close the gaps.
        /// The result of this call comes back through plRetVal, not as a return value.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void StartSchedulingTaskUI([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsTaskName, [In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsStorageFileName, [In] int bForceIncremental, out int plRetVal);
        
        /// <summary>
        /// The enumerator comes back as a bare IDispatch object typed as object; the caller must
        /// cast it to the dispatch interface it expects, and that cast performs a QueryInterface
        /// that can fail.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.IDispatch)]
        object EnumAvailableLangs();
        
        /// <summary>
        /// Takes the same ushort type that _DEnumLangs.Next returns and GetLangString accepts, so
        /// an id read from the enumerator can be passed in without conversion.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetLangId([In] ushort newLang);
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Cancel();
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SaveScheduledFileset();
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShowRestoreFileUI([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsBackupFileName);
        
        /// <summary>
        /// The int result is handed back exactly as the server returns it; nothing in this
        /// declaration turns it into an exception or an enum value.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int CreateBackupFromTemplate([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsTemplateFileName);
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShowMiscBackupSettings();
        
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShowAddModifyFileExclusionFilters();
        
        /// <summary>
        /// A returned BSTR is copied into a managed string and the native buffer is released by the
        /// marshaler, so the caller owns no native memory; the same holds for GetFolderList and
        /// GetFilelist.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.BStr)]
        string GetBackupName();
        
        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetIsIncremental();
        
        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.BStr)]
        string GetFolderList();
        
        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.BStr)]
        string GetFilelist();
        
        [DispId(21)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShowManagedBackupUI([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsDefaultFileName);
        
        /// <summary>
        /// Like CreateBackupFromTemplate, the int answer is not interpreted here; callers must read
        /// its meaning themselves.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int IsFileBusy([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsFileName);
    }
    
    /// <summary>
    /// Dispatch-only interface with three members. Next returns a bare ushort, so its signature
    /// carries no separate end-of-sequence flag.
    /// </summary>
    [TypeLibType(((short)(4096)))]
    [GuidAttribute("44C656E0-0515-11E0-B88E-001D60AF2322")]
    [ComImport()]
    [InterfaceType(((short)(2)))]
    public interface _DEnumLangs
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Reset();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        ushort Next();
        
        /// <summary>
        /// LangId has the same ushort type that Next returns.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.BStr)]
        string GetLangString([In] ushort LangId);
    }
    
    /// <summary>
    /// Dispatch-only interface whose single member, Click, is bound at DispId 6.
    /// </summary>
    [TypeLibType(((short)(4096)))]
    [GuidAttribute("44C656DF-0515-11E0-B88E-001D60AF2322")]
    [ComImport()]
    [InterfaceType(((short)(2)))]
    public interface _DWizardButton
    {
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Click();
    }

    /// <summary>
    /// As with the other ComImport classes, new EnumLangsClass() activates the native object by
    /// this GUID. Each member repeats the DispId and signature of the _DEnumLangs member it
    /// implements.
    /// </summary>
    [GuidAttribute("44C656E4-0515-11E0-B88E-001D60AF2322")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class EnumLangsClass : _DEnumLangs, EnumLangs
    {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern ushort Next();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetLangString([In] ushort LangId);
    }

    /// <summary>
    /// Creatable by GUID like the other classes; its one member mirrors _DWizardButton.Click at
    /// DispId 6.
    /// </summary>
    [GuidAttribute("44C656E5-0515-11E0-B88E-001D60AF2322")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class WizardButtonClass : _DWizardButton, WizardButton
    {
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Click();
    }
    
    /// <summary>
    /// The control calls back on this source interface, so an event sink has to answer
    /// IDispatch::Invoke for DispIds 1 through 12 with these argument types.
    /// </summary>
    [GuidAttribute("44C656E2-0515-11E0-B88E-001D60AF2322")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(((short)(4096)))]
    [ComImport()]
    public interface _DAxLocalBackupEvents
    {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DoShowSchedule([MarshalAs(UnmanagedType.BStr)] string pwcsFileName);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnCancel();
        
        /// <summary>
        /// bClose travels as a VARIANT boolean and is converted to a managed bool; hResult is
        /// passed as a plain int.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BackupFinished(int hResult, [MarshalAs(UnmanagedType.BStr)] string pwcsDescription, bool bClose);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BackupStarted([MarshalAs(UnmanagedType.BStr)] string pwcsFileName);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RestoreFinished(int hResult, [MarshalAs(UnmanagedType.BStr)] string pwcsDescription, bool bClose);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RestoreStarted([MarshalAs(UnmanagedType.BStr)] string pwcsFileName);
        
        /// <summary>
        /// Enum parameters accept any underlying int, so a page number with no named member still
        /// arrives, only without a name.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WizardPageChanged(_WizardPageEnum oldPage, _WizardPageEnum newPage);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WizardButtonStateChanged(uint uPos);
        
        /// <summary>
        /// lpResult is by reference, so a value a handler writes back is what the control reads
        /// after the event returns; ConfirmDialog and OnQueryWaitTime are the only events that can
        /// pass a value back this way.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ConfirmDialog([MarshalAs(UnmanagedType.BStr)] string pwcsFileName, int lType, ref int lpResult);
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WizardPageControlChanged(_WizardControlEnum Ctrl);
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DoShowManageSchedule();
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnQueryWaitTime(ref uint puiTimeout);
    }
    
    /// <summary>
    /// 34 is FCanCreate plus FControl. The ComSourceInterfaces string is a null-separated list of
    /// event interface names ending in a double null; naming _DAxLocalBackupEvents tells the
    /// runtime which interface to hook when managed handlers subscribe.
    /// </summary>
    [ComImport()]
    [Guid("44C656E3-0515-11E0-B88E-001D60AF2322")]
    [TypeLibType(((short)(34)))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("LocalBackupLib._DAxLocalBackupEvents\0\0")]
    public class AxLocalBackupClass : _DAxLocalBackup, AxLocalBackup, _DAxLocalBackupEvents_Event
    {
        
        /// <summary>
        /// Each member repeats the DispId and signature of the same-named _DAxLocalBackup member it
        /// implements; when editing one, keep the other in step.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ShowBackupUI();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ShowRestoreUI();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ShowAfterScheduleSettingUI(int bRunNow);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void StartSchedulingTaskUI([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsTaskName, [In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsStorageFileName, [In] int bForceIncremental, out int plRetVal);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object EnumAvailableLangs();
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetLangId([In] ushort newLang);
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Cancel();
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SaveScheduledFileset();
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ShowRestoreFileUI([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsBackupFileName);
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int CreateBackupFromTemplate([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsTemplateFileName);
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ShowMiscBackupSettings();
        
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ShowAddModifyFileExclusionFilters();
        
        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetBackupName();
        
        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int GetIsIncremental();
        
        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFolderList();
        
        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFilelist();
        
        [DispId(21)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ShowManagedBackupUI([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsDefaultFileName);
        
        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int IsFileBusy([In] [MarshalAs(UnmanagedType.LPWStr)] string pwcsFileName);
    }

    /// <summary>
    /// Zero is the unspecified button and 1 through 5 name the individual buttons.
    /// </summary>
    public enum _WizardButtonEnum
    {
        ButtonUnspecified = 0,
        ButtonBack = 1,
        ButtonNext = 2,
        ButtonCancel = 3,
        ButtonClose = 4,
        ButtonFinish = 5,
    }
    
    /// <summary>
    /// Two names are aliases sharing a value, BackupSsettingsPage with 6 and BackupScheduletPage
    /// with 8, so ToString on 6 or 8 may return either name, and a switch cannot list both names of
    /// a pair as separate cases.
    /// </summary>
    public enum _WizardPageEnum
    {
        NothingPage = 0,
        BackupTypePage = 1,
        BackupManageSchedules = 2,
        BackupLocationPage = 3,
        BackupFilesetPage = 4,
        BackupExcludesPage = 5,
        BackupSettingsPage = 6,
        BackupPreviousPage = 7,
        BackupSchedulingPage = 8,
        BackupProgressPage = 9,
        RestoreLocationPage = 10,
        RestoreModePage = 11,
        RestoreFilesetPage = 12,
        RestoreSettingsPage = 13,
        RestoreDestinationPage = 14,
        RestoreProgressPage = 15,
        BackupSsettingsPage = BackupSettingsPage,
        BackupScheduletPage = BackupSchedulingPage,
    }
    
    /// <summary>
    /// The On names alias earlier members, for example OnControlLeave equals ControlNone (0) and
    /// OnCmbExistingBackupToCreateIncControlEnter equals ControlListSelectBackupFileset (6), so a
    /// switch cannot list both names of a pair and ToString may print either.
    /// </summary>
    public enum _WizardControlEnum
    {
        ControlNone = 0,
        ControlRadioFullBackup = 1,
        ControlRadioIncBackup = 2,
        ControlRadioManageSchedules = 3,
        ControlRadioCreateIncFromNew = 4,
        ControlRadioCreateIncFromExisting = 5,
        ControlListSelectBackupFileset = 6,
        OnControlLeave = ControlNone,
        OnRbFullBackupControlEnter = ControlRadioFullBackup,
        OnRbIncBackupControlEnter = ControlRadioIncBackup,
        OnCmbManageScheduleControlEnter = ControlRadioManageSchedules,
        OnRbCreateIncBackupControlEnter = ControlRadioCreateIncFromNew,
        OnCmbExistingBackupToCreateIncControlEnter = ControlListSelectBackupFileset,
    }
    
    /// <summary>
    /// The three Task-Complete members are 0 to 2 and the rest are -1 to -3, so a sign test splits
    /// them: TaskCompleteWithErrors (2) is ≥ 0, while TaskNotStarted (-2) is not.
    /// </summary>
    public enum _TaskResultEnum
    {
        TaskCompleteSucceeded = 0,
        TaskCompleteWithWarnings = 1,
        TaskCompleteWithErrors = 2,
        TaskNotComplete = -1,
        TaskNotStarted = -2,
        InvalidControlState = -3,
    }

    /// <summary>
    /// Each of these twelve delegates matches one _DAxLocalBackupEvents method parameter for
    /// parameter; ComVisible(false) keeps them out of any COM export of this assembly.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DAxLocalBackupEvents_BackupFinishedEventHandler(
                    int hResult,
                    [MarshalAs(UnmanagedType.BStr)] string pwcsDescription,
                    bool bClose);
    
    [ComVisible(false)]
    public delegate void _DAxLocalBackupEvents_BackupStartedEventHandler(
                    [MarshalAs(UnmanagedType.BStr)] string pwcsFileName);
    
    /// <summary>
    /// lpResult is ref, so the handler's assignment flows back to the control, as in the
    /// ConfirmDialog event it mirrors.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DAxLocalBackupEvents_ConfirmDialogEventHandler(
                    [MarshalAs(UnmanagedType.BStr)] string pwcsFileName,
                    int lType,
                    ref int lpResult);
    
    [ComVisible(false)]
    public delegate void _DAxLocalBackupEvents_DoShowManageScheduleEventHandler();
    
    [ComVisible(false)]
    public delegate void _DAxLocalBackupEvents_DoShowScheduleEventHandler(
                    [MarshalAs(UnmanagedType.BStr)] string pwcsFileName);
    
    [ComVisible(false)]
    public delegate void _DAxLocalBackupEvents_OnCancelEventHandler();
    
    /// <summary>
    /// puiTimeout is ref as well, so a handler can replace the value the control offered.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DAxLocalBackupEvents_OnQueryWaitTimeEventHandler(ref uint puiTimeout);
    
    [ComVisible(false)]
    public delegate void _DAxLocalBackupEvents_RestoreFinishedEventHandler(
                    int hResult,
                    [MarshalAs(UnmanagedType.BStr)] string pwcsDescription,
                    bool bClose);
    
    [ComVisible(false)]
    public delegate void _DAxLocalBackupEvents_RestoreStartedEventHandler(
                    [MarshalAs(UnmanagedType.BStr)] string pwcsFileName);
    
    [ComVisible(false)]
    public delegate void _DAxLocalBackupEvents_WizardButtonStateChangedEventHandler(uint uPos);
    
    /// <summary>
    /// The page values arrive as _WizardPageEnum, including numbers with no named member.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DAxLocalBackupEvents_WizardPageChangedEventHandler(
                    _WizardPageEnum oldPage,
                    _WizardPageEnum newPage);
    
    /// <summary>
    /// Ctrl may carry an aliased value, so comparing it with ControlNone and with OnControlLeave
    /// gives the same result.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DAxLocalBackupEvents_WizardPageControlChangedEventHandler(_WizardControlEnum Ctrl);
}
