using System.Web;

namespace ScreenInStyleServer
{
    public class MvcApplication : HttpApplication
    {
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
