/*
 * Supplies the title and details text that SOSWizardContainer shows for the current step.
 */
namespace CyveTix
{
    public interface ISOSWizardStep
    {
        string Title { get; }
        string Details { get; }
    }
}
