namespace LocalBackupLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interfaces: each carries the GUID of the default interface and names the class that
    /// "new" creates.
    /// </summary>
    [ComImport, Guid("44C656DE-0515-11E0-B88E-001D60AF2322"), CoClass(typeof(LocalBackupHelperClass))]
    public interface LocalBackupHelper : ILocalBackupHelper
    {
    }

    [ComImport, Guid("44C656E0-0515-11E0-B88E-001D60AF2322"), CoClass(typeof(EnumLangsClass))]
    public interface EnumLangs : _DEnumLangs
    {
    }

    [ComImport, Guid("44C656DF-0515-11E0-B88E-001D60AF2322"), CoClass(typeof(WizardButtonClass))]
    public interface WizardButton : _DWizardButton
    {
    }

    [ComImport, Guid("44C656E1-0515-11E0-B88E-001D60AF2322"), CoClass(typeof(AxLocalBackupClass))]
    public interface AxLocalBackup : _DAxLocalBackup, _DAxLocalBackupEvents_Event
    {
    }

    /// <summary>
    /// Event source of the control. The provider subscribes through its add_/remove_ methods, so
    /// the interface itself names no events.
    /// </summary>
    [ComVisible(false)]
    public interface _DAxLocalBackupEvents_Event
    {
    }
}
