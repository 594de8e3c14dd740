/*
 * Drives sign-in and session handling through the shared running server. It covers redirects for
 * strangers, wrong and empty passwords, an uninitialized database and lockout. It also covers
 * sign-out, a session never filled, and pages rendered inside the layout. Tests that change the
 * administrator row put it back in finally, since every test of the server collection signs in
 * against the same database.
 */
using System.Net;
using Xunit;

namespace ScreenInStyleServer.Tests
{
    [Collection("server")]
    public class SignInTest
    {
        [Fact]
        public void AdministratorSignsInAndSeesTheComputersOfTheDefaultFolder()
        {
            // Folder 1 is the default argument, so these computers should appear on the list shown
            // right after sign-in.
            Server.AddComputer("PC-SIGNIN-1");
            Server.AddComputer("PC-SIGNIN-2");
            using (var client = new Client())
            {
                var stranger = client.Get("");
                // Redirects are not followed, so the 302 and its Location can be checked directly.
                Assert.Equal(HttpStatusCode.Found, stranger.StatusCode);
                Assert.Contains("/Account/Login", stranger.Headers.Location.ToString());

                Assert.Contains("The password is incorrect.", Client.Text(client.Post("Account/Login", "Account/Login", "Password", "wrong")));
                Assert.Contains("Password is required.", Client.Text(client.Post("Account/Login", "Account/Login", "Password", "")));

                // Success redirects to Home/StoreUserInfo, which fills the session; following it
                // lands on the list.
                var signedIn = client.Post("Account/Login", "Account/Login", "Password", "password");
                Assert.EndsWith("/Home/StoreUserInfo", signedIn.Headers.Location.ToString());
                var list = Client.Text(client.Follow(signedIn));
                Assert.Contains("PC-SIGNIN-1", list);
                Assert.Contains("PC-SIGNIN-2", list);
            }
        }

        [Fact]
        public void WithoutTheAdministratorLoginReportsAnUninitializedDatabase()
        {
            // With no user named admin, even the correct password reports an uninitialized
            // database.
            Server.Sql("UPDATE AspNetUsers SET UserName = 'renamed' WHERE UserName = 'admin'");
            try
            {
                using (var client = new Client())
                {
                    Assert.Contains("The database is not initialized", Client.Text(client.Post("Account/Login", "Account/Login", "Password", "password")));
                }
            }
            finally
            {
                Server.Sql("UPDATE AspNetUsers SET UserName = 'admin' WHERE UserName = 'renamed'");
            }
        }

        [Fact]
        public void RepeatedWrongPasswordsLockTheAccountForAWhile()
        {
            try
            {
                using (var client = new Client())
                {
                    // Four wrong passwords are still reported as incorrect; the fifth locks the
                    // account, and after that even the right one is refused.
                    for (var i = 0; i < 4; i++)
                    {
                        Assert.Contains("The password is incorrect.", Client.Text(client.Post("Account/Login", "Account/Login", "Password", "wrong")));
                    }
                    Assert.Contains("This account has been locked out.", Client.Text(client.Post("Account/Login", "Account/Login", "Password", "wrong")));
                    Assert.Contains("This account has been locked out.", Client.Text(client.Post("Account/Login", "Account/Login", "Password", "password")));
                }
            }
            finally
            {
                // Clearing the failure count and lockout end lets later tests sign in again.
                Server.Sql("UPDATE AspNetUsers SET AccessFailedCount = 0, LockoutEndDateUtc = NULL WHERE UserName = 'admin'");
            }
        }

        [Fact]
        public void SignOutEndsTheSessionAndTheListIsNoLongerReachable()
        {
            using (var client = new Client().SignIn())
            {
                Assert.Equal(HttpStatusCode.OK, client.Get("Home/Index").StatusCode);
                // The log-off form is posted with the anti-forgery token taken from Home/Index.
                client.Follow(client.Post("Home/Index", "Account/LogOff"));
                Assert.Contains("/Account/Login", client.Get("Home/Index").Headers.Location.ToString());
            }
        }

        [Fact]
        public void SessionWithoutAGroupIsSignedOutWithTheTimeoutMessage()
        {
            using (var client = new Client())
            {
                // Signed in, but the session was never filled (Home/StoreUserInfo is skipped).
                client.Post("Account/Login", "Account/Login", "Password", "password");
                // StoreUserInfo never ran, so this signed-in request has no group in its session
                // and is sent to ForceLogOff.
                var response = client.Get("Home/Index");
                Assert.Contains("/Account/ForceLogOff", response.Headers.Location.ToString());
                Assert.Contains("Your session has timed out.", Client.Text(client.Follow(response)));
                // After the forced log-off the cookie no longer signs in.
                Assert.Contains("/Account/Login", client.Get("Home/Index").Headers.Location.ToString());
            }
        }

        [Fact]
        public void AboutAndUnknownAddressesRenderInsideTheLayout()
        {
            using (var client = new Client().SignIn())
            {
                var about = client.Page("Home/About");
                Assert.Contains("navbar", about);
                Assert.Contains("ScreenInStyle server", about);
                // Page follows redirects and asserts a final 200, so an unknown address is
                // answered with a normal page carrying the layout's navbar.
                var notFound = client.Page("No/Such/Page");
                Assert.Contains("navbar", notFound);
                Assert.Contains("Page not found", notFound);
            }
        }
    }
}
