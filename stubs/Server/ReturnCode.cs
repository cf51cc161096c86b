// Stand-in for the result codes of the online server's user service (see UserService.cs).
namespace DorbeVex.Web.UserService
{
    /// <summary>
    /// The client reads a code other than Success, UnexpectedError and InvalidParameters as
    /// ResultCode.CreateAccount_* = 1100 + code - 1 (1100 + code - 2 from 17 on), so each code
    /// has the number of its namesake there; 16 is the one code without one.
    /// </summary>
    public enum ReturnCode
    {
        Success = 0,
        InvalidParameters = 2,
        UserNameAlreadyTaken = 14,
        UnexpectedError = 16
    }
}
