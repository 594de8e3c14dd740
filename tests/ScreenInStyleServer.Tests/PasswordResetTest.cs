/*
 * Checks the password reset two ways: as a full round trip against the shared running server, and
 * through the filter run in-process on a request from another address. The first test clears the
 * administrator's hash and confirms sign-in fails. It then resets the password and signs in again,
 * so the administrator ends up with the password the other server tests use.
 */
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.Routing;
using ScreenInStyleServer.Extensions;
using Xunit;

namespace ScreenInStyleServer.Tests
{
    [Collection("server")]
    public class PasswordResetTest
    {
        [Fact]
        public void ResetFromThisMachineSetsTheAdministratorPasswordBack()
        {
            // With a null hash the usual password no longer works, so only the reset can restore
            // sign-in.
            Server.Sql("UPDATE AspNetUsers SET PasswordHash = NULL WHERE UserName = 'admin'");
            using (var client = new Client())
            {
                Assert.Contains("The password is incorrect.", Client.Text(client.Post("Account/Login", "Account/Login", "Password", "password")));
                Assert.Contains("set back to its initial value", client.Page("ForgotPassword/ResetPassword"));
                Assert.Contains("The password has been reset to \"password\".", Client.Text(client.Post("ForgotPassword/ResetPassword", "ForgotPassword/ResetPasswordExecuted")));
                // A successful sign-in answers with a redirect to Home/StoreUserInfo, which the
                // client does not follow, so the Location header is checked.
                Assert.EndsWith("/Home/StoreUserInfo", client.Post("Account/Login", "Account/Login", "Password", "password").Headers.Location.ToString());
            }
        }

        private class RemoteRequest : SimpleWorkerRequest
        {
            /// <summary>
            /// The site root, the temp folder as physical path, an empty query and discarded output
            /// are enough for a context the filter can read.
            /// </summary>
            public RemoteRequest() : base("/ScreenInStyle", Path.GetTempPath(), "ForgotPassword/ResetPassword", "", TextWriter.Null) { }
            public override string GetRemoteAddress() { return "192.0.2.10"; }
            public override string GetLocalAddress() { return "192.0.2.1"; }
        }

        [Fact]
        public void AResetFromAnotherAddressIsSentToTheExplanation()
        {
            // HttpContext.Current is cleared in finally, so no later test sees this request.
            HttpContext.Current = new HttpContext(new RemoteRequest());
            try
            {
                var context = new ActionExecutingContext { HttpContext = new HttpContextWrapper(HttpContext.Current), RouteData = new RouteData() };
                new ForgotPasswordFilter().OnActionExecuting(context);
                Assert.Equal("AboutForgotPassword", ((RedirectToRouteResult)context.Result).RouteValues["action"]);
            }
            finally
            {
                HttpContext.Current = null;
            }
        }
    }
}
