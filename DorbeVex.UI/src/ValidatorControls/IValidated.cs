namespace DorbeVex.UI.ValidatorControls
{
    /// <summary>
    /// A field that ValidationSummary checks: its state, its error text and the showing of it.
    /// </summary>
    public interface IValidated
    {
        bool IsValid { get; }
        string GetError();
        void ShowError();
        void HideError();
    }
}
