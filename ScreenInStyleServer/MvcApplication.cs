using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using log4net.Config;
using Newtonsoft.Json;
using ScreenInStyleServer.Extensions;

namespace ScreenInStyleServer
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            XmlConfigurator.Configure();

            GlobalFilters.Filters.Add(new ErrorFilter());
            GlobalFilters.Filters.Add(new HandleErrorAttribute());

            RouteTable.Routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            RouteTable.Routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Home", action = "Index", id = UrlParameter.Optional });

            // Capability data of the monitor models, by model name.
            AppConst.MonitorCapabilities = JsonConvert.DeserializeObject<Dictionary<string, MonitorCapability>>(
                File.ReadAllText(Server.MapPath("~/App_Data/MonitorCapabilities.json")));
        }
    }
}

namespace ASP
{
    /// <summary>
    /// The application class of the site (precompiled as /global.asax); the views cast the
    /// running application instance to it.
    /// </summary>
    public class global_asax : ScreenInStyleServer.MvcApplication
    {
    }
}
