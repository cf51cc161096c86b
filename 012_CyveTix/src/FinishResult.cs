namespace CyveTix
{
    /// <summary>
    /// Passed to every step's ProcessFinishRequest and kept afterwards in WizardForm.FinishResult.
    /// </summary>
    public enum FinishResult
    {
        CloseApplication,
        GoToClassicView,
        GoToHomePage,
        Skip,
        Logout
    }
}
