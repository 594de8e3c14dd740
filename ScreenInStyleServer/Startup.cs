using Microsoft.Owin;
using Owin;
using ScreenInStyleServer.Models;

[assembly: OwinStartup(typeof(ScreenInStyleServer.Startup))]
namespace ScreenInStyleServer
{
    public class Startup
    {
        /// <summary>
        /// Registers the per-request database context and sign-in managers. Signing in itself is
        /// forms authentication, set in Web.config.
        /// </summary>
        public void Configuration(IAppBuilder app)
        {
            app.CreatePerOwinContext(ApplicationDbContext.Create);
            app.CreatePerOwinContext<ApplicationUserManager>(ApplicationUserManager.Create);
            app.CreatePerOwinContext<ApplicationSignInManager>(ApplicationSignInManager.Create);
        }
    }
}
