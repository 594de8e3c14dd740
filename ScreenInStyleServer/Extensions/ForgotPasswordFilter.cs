/*
 * Before an MVC action runs, this filter lets the request through only if it is local or its
 * client address matches an entry in the ResetPasswordAllowIpAddress app setting; otherwise it
 * replaces the action with a redirect to ForgotPassword/AboutForgotPassword. Each decision is
 * logged with the client's address, host name and local flag.
 */
using log4net;
using System.Configuration;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace ScreenInStyleServer.Extensions
{
    /// <summary>
    /// ユーザー向けのForgotPasswordのリンクページを制限するフィルター
    /// ローカルでもWeb.configの許可IPアドレスでもないアクセスは、リンク制限ページへ遷移させる
    /// </summary>
    public class ForgotPasswordFilter : ActionFilterAttribute
    {
        /// <summary>
        /// One logger per filter instance, taken from the log4net logger named "App".
        /// </summary>
        private ILog logger = LogManager.GetLogger("App");

        /// <summary>
        /// アクション実行前処理
        /// </summary>
        /// <param name="filterContext"></param>
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            bool allow;
            try
            {
                //ローカルからのアクセスか
                allow = HttpContext.Current.Request.IsLocal;
                //clientのipがConfigの許可IPと同じか？
                if(!allow)
                {
                    try
                    {
                        // With the setting absent, allow stays false, so every non-local request
                        // is redirected.
                        if (ConfigurationManager.AppSettings["ResetPasswordAllowIpAddress"] != null)
                        {
                            //コンフィグの許可IPをカンマで区切って実施
                            foreach (string ip in ConfigurationManager.AppSettings["ResetPasswordAllowIpAddress"].Split(','))
                            {
                                //IPアドレスがコンフィグの許可IPに一致していたらTrue
                                if (HttpContext.Current.Request.UserHostAddress == ip)
                                {
                                    // Entries are compared verbatim with UserHostAddress, so a
                                    // space after a comma becomes part of the entry and will not
                                    // match; the first match ends the loop.
                                    allow = true;
                                    break;
                                }
                            }
                        }
                    }
                    catch(System.Exception e)
                    {
                        // A failure while reading or splitting the setting is only logged; allow
                        // keeps its false value, so the request is still redirected below.
                        logger.Error("ResetPasswordAllowIpAddress");
                        logger.Error(e);
                    }

                }

                // Written for every request, allowed or not.
                logger.Info(new
                {
                    //ForgotPassword のリンクが押せるか。
                    allow,
                    //アクセス側のIPアドレス
                    IpAddress = HttpContext.Current.Request.UserHostAddress,
                    //アクセス側のホスト名
                    HostName = HttpContext.Current.Request.UserHostName,
                    //アクセスがローカルか。
                    IsLocal = HttpContext.Current.Request.IsLocal
                });
                //ジャンプ不可なら
                if (!allow)
                {
                    //jump先を設定
                    filterContext.Result = new RedirectToRouteResult(
                               new RouteValueDictionary(new
                               {
                                   controller = "ForgotPassword",
                                   action = "AboutForgotPassword"
                               }));
                }
            }
            catch (System.Exception e)
            {
                // An exception reaching here is only logged; filterContext.Result keeps whatever
                // it had, so the action runs unless the redirect was already assigned.
                logger.Error("Failed to get Request info.");
                logger.Error(e);
            }
            // Called on every path, including after a caught exception.
            base.OnActionExecuting(filterContext);

        }
    }
}
