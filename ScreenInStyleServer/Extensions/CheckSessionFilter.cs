/*
 * Before each action this filter is applied to runs, a session with no groupId value sends the
 * request to Account/ForceLogOff.
 */
using System.Web;
using System.Web.Mvc;

namespace ScreenInStyleServer.Extensions
{
    public class CheckSessionFilter : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if (filterContext.HttpContext.Session["groupId"] == null)
            {
                // Setting Result replaces the action, so the action never runs; any non-null
                // groupId lets the request through.
                filterContext.Result = new RedirectToRouteResult(new System.Web.Routing.RouteValueDictionary(
                    new { controller = "Account", action = "ForceLogOff" }));
            }
        }
    }
}
