/*
 * Serves the forgot-password pages and, on a post, resets one fixed account to a fixed password
 * taken from AppConst. ForgotPasswordFilter guards the reset form and its post but not the help
 * page.
 */
using Microsoft.AspNet.Identity;
using Microsoft.AspNet.Identity.EntityFramework;
using Microsoft.Owin.Security;
using Newtonsoft.Json;
using ScreenInStyleServer.Models;
using System;
using System.Security.Claims;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using log4net;
using ScreenInStyleServer.Extensions;

namespace ScreenInStyleServer.Controllers
{
    public class ForgotPasswordController : Controller
    {
        [ForgotPasswordFilter]
        public ActionResult ResetPassword()
        {
            return View();
        }

        public ActionResult AboutForgotPassword()
        {
            return View();
        }

        [HttpPost]
        [ForgotPasswordFilter]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> ResetPasswordExecuted()
        {
            // Stays false unless the second identity call succeeds; any exception is logged and
            // also leaves it false.
            Boolean succeeded = false;

            ILog loggerApp = LogManager.GetLogger("App");

            try
            {
                using UserManager<ApplicationUser> userManager = new UserManager<ApplicationUser>(new UserStore<ApplicationUser>(new ApplicationDbContext()));
                ApplicationUser user = userManager.FindByName(AppConst.DefaultUserName);
                // The old password is removed first because AddPasswordAsync fails for a user who
                // already has one. Only the second result decides success.
                IdentityResult result = await userManager.RemovePasswordAsync(user.Id);
                result = await userManager.AddPasswordAsync(user.Id, AppConst.DefaultUserPassword);
                succeeded = result.Succeeded;
            }
            catch (Exception e)
            {
                loggerApp.Error(e);
            }

            ViewBag.Succeeded = succeeded;

            return View();
        }
    }
}
