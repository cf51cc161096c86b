/*
 * Strings for help, account, support, feedback, upgrade, order and partner pages, and for the
 * WS-prefixed services. Only ForgetPasswordPage has a setter, so implementers must accept a
 * replacement value for it.
 */
namespace DorbeVex.Common
{
    public interface IServiceSettings
    { 
        string OnlineHelp { get; }
        string MyAccountPage { get; }
        string ForgetPasswordPage { get; set; }
        string BetaFeedbackURL { get; }
        string WSBCreateAccount { get; }
        string OnlineSupport { get; }
        string WSDataProcessing { get; }
        string WSRecoverVB { get; }
        string WSRecoverService { get; }
        string WSConfig { get; }
        string WSUtilities { get; }
        string WSAuthentication { get; }
        string WSClientService { get; }
        string WSUserService { get; }
        string UpgradeUrl { get; }
        string PMUOrder { get; }
        string PartnerCreateAccount { get; }
    }
}
