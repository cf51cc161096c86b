/*
 * Outcomes a sign-in attempt can report, with OK as success.
 */
namespace DorbeVex.Library.AuthenticationUser
{
    public enum LoginResult
    {
        OK,
        NoInternetConnection,
        NoServerResponse,
        UnknownError,
        WrongUsernameOrPassword
    }
}
