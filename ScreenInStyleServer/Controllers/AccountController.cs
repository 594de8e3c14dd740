/*
 * Signs a single fixed account in and out of the site. The POST Login checks that the default user
 * exists, then signs in with that user name and the form's password, and turns each SignInStatus
 * into a redirect or a view. The sign-in and user managers are the ones passed to the constructor,
 * or otherwise are fetched from the OWIN context on each access. LogOff clears the session and the
 * application cookie, and both ForceLogOff actions go through it, one of them first leaving a
 * message in TempData.
 */
using log4net;
using log4net.Config;
using ScreenInStyleServer.Extensions;
using ScreenInStyleServer.Models;
using ScreenInStyleServer.Resources;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Microsoft.AspNet.Identity;
using Microsoft.AspNet.Identity.Owin;
using Microsoft.Owin.Security;

namespace ScreenInStyleServer.Controllers
{
  /// <summary>
  /// Every action needs a signed-in user unless it is marked AllowAnonymous, so LogOff and both
  /// ForceLogOff actions need an authenticated request.
  /// </summary>
  [Authorize]
  public class AccountController : Controller
  {

    /// <summary>
    /// インスタンス
    /// </summary>
    private readonly ILog logger = LogManager.GetLogger("App");

    private ApplicationSignInManager _signInManager;
    private ApplicationUserManager _userManager;

    public AccountController()
    {
    }

    public AccountController(ApplicationUserManager userManager, ApplicationSignInManager signInManager)
    {
      UserManager = userManager;
      SignInManager = signInManager;
    }

    public ApplicationSignInManager SignInManager
    {
      get
      {
        // When nothing was injected, the OWIN context's instance is returned without being stored
        // in the field, so Dispose does not dispose it.
        return _signInManager ?? HttpContext.GetOwinContext().Get<ApplicationSignInManager>();
      }
      private set
      {
        _signInManager = value;
      }
    }

    public ApplicationUserManager UserManager
    {
      get
      {
        // The fallback works as it does for SignInManager: the instance from the OWIN context is
        // not cached in the field.
        return _userManager ?? HttpContext.GetOwinContext().GetUserManager<ApplicationUserManager>();
      }
      private set
      {
        _userManager = value;
      }
    }

    //
    // GET: /Account/Login
    [AllowAnonymous]
    public ActionResult Login(string returnUrl)
    {
      // The returnUrl argument is not passed to the view.
      return View();
    }

    //
    // POST: /Account/Login
    [HttpPost]
    [AllowAnonymous]
    [ValidateAntiForgeryToken]
    public async Task<ActionResult> Login(LoginViewModel model, string returnUrl)
    {
      if (!ModelState.IsValid)
      {
        return View(model);
      }

      // If the default user is missing, an error is shown and no sign-in is attempted.
      if (UserManager.FindByName(AppConst.DefaultUserName) == null)
      {
        ModelState.AddModelError("", ControllerMessage.Account_DatabaseInitializationError);
        return View(model);
      }

      // The user name is fixed, so only the password from the form is checked. Repeated failures
      // lock the account for a while (ApplicationUserManager's lockout settings).
      var result = await SignInManager.PasswordSignInAsync(AppConst.DefaultUserName, model.Password, model.RememberMe, shouldLockout: true);
      switch (result)
      {
        case SignInStatus.Success:
          // On success the user always goes to Home/StoreUserInfo, and returnUrl is ignored.
          return RedirectToAction("StoreUserInfo", "Home");

        case SignInStatus.LockedOut:
          return View("Lockout");

        case SignInStatus.RequiresVerification:
          // Both returnUrl and RememberMe are passed along as route values for the verification
          // step.
          return RedirectToAction("SendCode", new { ReturnUrl = returnUrl, RememberMe = model.RememberMe });

        case SignInStatus.Failure:
        default:
          // Failure and any other status both give the same generic error.
          ModelState.AddModelError("", ControllerMessage.Account_LoginFailure);
          return View(model);
      }
    }

    // WebAPIでErrorになった場合の、LogOffページ向けのリダイレクト処理
    public ActionResult ForceLogOff()
    {
      // TempData outlives the redirect that LogOff returns, so the next request can show the
      // timeout message.
      TempData["errorMessage"] = ControllerMessage.Account_SessionTimeOut;
      // LogOff is called as a plain method here, so its HttpPost and antiforgery attributes are
      // not applied to this GET-reachable action.
      return LogOff();
    }

    // エラーページからLogOffさせた場合の処理
    public ActionResult ForceLogOffFromErrorPage()
    {
      return LogOff();
    }

    //
    // POST: /Account/LogOff
    [HttpPost]
    [ValidateAntiForgeryToken]
    public ActionResult LogOff()
    {
      // The session is emptied before sign-out so that no user data stays in it once the cookie is
      // gone.
      Session.RemoveAll();
      AuthenticationManager.SignOut(DefaultAuthenticationTypes.ApplicationCookie);
      return RedirectToAction("Index", "Home");
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // Each field is set to null after disposal, so a second Dispose call skips it.
        if (_userManager != null)
        {
          _userManager.Dispose();
          _userManager = null;
        }

        if (_signInManager != null)
        {
          _signInManager.Dispose();
          _signInManager = null;
        }
      }

      base.Dispose(disposing);
    }

    #region Helpers
    // Used for XSRF protection when adding external logins
    private const string XsrfKey = "XsrfId";

    private IAuthenticationManager AuthenticationManager
    {
      get
      {
        return HttpContext.GetOwinContext().Authentication;
      }
    }

    private void AddErrors(IdentityResult result)
    {
      foreach (var error in result.Errors)
      {
        ModelState.AddModelError("", error);
      }
    }

    private ActionResult RedirectToLocal(string returnUrl)
    {
      // A null, empty or non-local URL makes it fall back to Home/Index.
      if (Url.IsLocalUrl(returnUrl))
      {
        return Redirect(returnUrl);
      }
      return RedirectToAction("Index", "Home");
    }

    /// <summary>
    /// When executed, it issues an OWIN authentication challenge for the named login provider and
    /// gives the provider the redirect URI to use afterward.
    /// </summary>
    internal class ChallengeResult : HttpUnauthorizedResult
    {
      public ChallengeResult(string provider, string redirectUri)
          : this(provider, redirectUri, null)
      {
      }

      public ChallengeResult(string provider, string redirectUri, string userId)
      {
        LoginProvider = provider;
        RedirectUri = redirectUri;
        UserId = userId;
      }

      public string LoginProvider { get; set; }
      public string RedirectUri { get; set; }
      public string UserId { get; set; }

      public override void ExecuteResult(ControllerContext context)
      {
        var properties = new AuthenticationProperties { RedirectUri = RedirectUri };
        if (UserId != null)
        {
          // The user id is stored under XsrfKey in the authentication properties so that it
          // travels with the challenge.
          properties.Dictionary[XsrfKey] = UserId;
        }
        context.HttpContext.GetOwinContext().Authentication.Challenge(properties, LoginProvider);
      }
    }
    #endregion
  }
}
