/*
 * Signs in through AuthManager and UserService against an accounts file that the static
 * constructor writes once, before any test runs. Logins match without regard to case and are kept
 * lower-cased. Every status in the file, not only Active, signs in with OK.
 */
namespace Tests {
    using System;
    using System.IO;
    using DorbeVex.Common;
    using DorbeVex.Library.AuthenticationUser;
    using DorbeVex.Web.UserService;
    using SOSLibrary;
    using Xunit;

    /// <summary>Sign-in through AuthManager against the account file of the server stand-in.</summary>
    public class SignInTests {
        /// <summary>
        /// The ids 1 to 5 in the file put the next created account at id 6, as the last test
        /// expects.
        /// </summary>
        static SignInTests() {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AppSettings.GetSettings("ServerFolder"));
            Directory.CreateDirectory(folder);
            File.WriteAllLines(Path.Combine(folder, "accounts.txt"), new[] { "# id login password status quotaKb",
                "1 ann secret1 Active 2048", "2 bob secret1 Expired 1", "3 cy secret1 Locked 1", "4 dan secret1 Cancelled 1", "5 eve secret1 Inactive 1" });
        }

        [Theory]
        [InlineData("Ann", UserAccountStatus.Active)]
        [InlineData("bob", UserAccountStatus.Expired)]
        [InlineData("cy", UserAccountStatus.Locked)]
        [InlineData("dan", UserAccountStatus.Cancelled)]
        [InlineData("eve", UserAccountStatus.Inactive)]
        public void AGoodPasswordSignsInWithTheStatusTheStoreGives(string login, UserAccountStatus status) {
            Assert.Equal(LoginResult.OK, AuthManager.Authentication(login, "secret1"));
            Assert.Equal(status, AuthManager.AccountStatus);
            // Global.Login keeps the lower-case form, so "Ann" becomes "ann".
            Assert.Equal(login.ToLowerInvariant(), Global.Login);
        }

        [Fact]
        public void AWrongPasswordIsRefused() {
            Assert.Equal(LoginResult.WrongUsernameOrPassword, AuthManager.Authentication("ann", "secret2"));
        }

        [Fact]
        public void TheAccountComesFromTheServerAndIsKeptForItsLogin() {
            var account = new Account("Ann", "secret1");
            // Both the login-and-password and the login-only constructors give the lower-case
            // login, id 1 and the 2048 KB quota from the file.
            Assert.Equal(Tuple.Create("ann", 1L, 2048L), Tuple.Create(account.Login, account.id, account.AvialableSpaceInKb));
            account = new Account("ann");
            Assert.Equal(Tuple.Create("ann", 1L, 2048L), Tuple.Create(account.Login, account.id, account.AvialableSpaceInKb));
        }

        [Fact]
        public void ACreatedAccountSignsInAndTakesItsName() {
            var service = new UserService();
            Assert.Equal(ReturnCode.Success, service.CreateAccount("New", "newbie", "secret2", "new@example.com"));
            // The name check ignores case, so Newbie clashes with newbie even with another
            // password.
            Assert.Equal(ReturnCode.UserNameAlreadyTaken, service.CreateAccount("New", "Newbie", "secret3", "new@example.com"));
            Assert.Equal(LoginResult.OK, AuthManager.Authentication("newbie", "secret2"));
            Assert.Equal(6L, service.Authenticate("newbie", "secret2").Id);
        }
    }
}
