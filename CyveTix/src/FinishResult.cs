namespace CyveTix
{
    /// <summary>
    /// Passed to every step's ProcessFinishRequest and kept afterwards in WizardForm.FinishResult.
    /// </summary>
    public enum FinishResult
    {
        /// <summary>The wizard was closed without finishing (the form's result until then).</summary>
        NotFinished,
        CloseApplication,
        GoToClassicView,
        GoToHomePage,
        Skip,
        Logout,
        Success,
        UserClosedByXButton,
        ShowManageLocalBackup,
        /// <summary>The names the API gives Skip and the local wizard CloseApplication.</summary>
        UserCancelled = Skip,
        Exit = CloseApplication
    }
}
