// Stand-in for the OWIN host and its cookie middleware (Owin, Microsoft.Owin,
// Microsoft.Owin.Security, Microsoft.Owin.Host.SystemWeb), which no package registry serves.
// Only the members the application calls. The class named by [assembly: OwinStartup] is run once,
// as the real host does, and the factories it registers with CreatePerOwinContext give each
// request its own instances. Signing in and out is System.Web's forms authentication.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Web.Security;
using Microsoft.AspNet.Identity.Owin;
using Microsoft.Owin;
using Microsoft.Owin.Security;

namespace Owin
{
    /// <summary>
    /// Keeps factories registered on the builder by type; each OwinContext builds an instance on
    /// its first Get of a type, then reuses it.
    /// </summary>
    public interface IAppBuilder
    {
        IDictionary<Type, Func<IOwinContext, object>> Factories { get; }
    }

    public class AppBuilder : IAppBuilder
    {
        private readonly Dictionary<Type, Func<IOwinContext, object>> factories = new Dictionary<Type, Func<IOwinContext, object>>();

        public IDictionary<Type, Func<IOwinContext, object>> Factories { get { return factories; } }
    }

    public static class AppBuilderExtensions
    {
        public static IAppBuilder CreatePerOwinContext<T>(this IAppBuilder app, Func<T> createCallback) where T : class, IDisposable
        {
            return app.CreatePerOwinContext<T>((options, context) => createCallback());
        }

        public static IAppBuilder CreatePerOwinContext<T>(this IAppBuilder app, Func<IdentityFactoryOptions<T>, IOwinContext, T> createCallback) where T : class, IDisposable
        {
            // Identity's middleware creates the instance at each request's start and disposes it
            // at its end; here it is created on first Get and never disposed.
            app.Factories[typeof(T)] = context => createCallback(new IdentityFactoryOptions<T>(), context);
            return app;
        }
    }
}

namespace Microsoft.Owin
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class OwinStartupAttribute : Attribute
    {
        public OwinStartupAttribute(Type startupType)
        {
            StartupType = startupType;
        }

        public Type StartupType { get; private set; }
    }

    public interface IOwinContext
    {
        IAuthenticationManager Authentication { get; }
        T Get<T>();
        IOwinContext Set<T>(T value);
    }

    public class OwinContext : IOwinContext
    {
        // The factories of the class named by [assembly: OwinStartup], run once on first use.
        private static readonly Lazy<global::Owin.IAppBuilder> application = new Lazy<global::Owin.IAppBuilder>(Start);
        private readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();

        public OwinContext()
        {
            Authentication = new AuthenticationManager();
        }

        public IAuthenticationManager Authentication { get; private set; }

        private static global::Owin.IAppBuilder Start()
        {
            var app = new global::Owin.AppBuilder();
            var attribute = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => a.GetCustomAttributes(typeof(OwinStartupAttribute), false))
                .Cast<OwinStartupAttribute>().FirstOrDefault();
            if (attribute != null)
            {
                var startup = Activator.CreateInstance(attribute.StartupType);
                attribute.StartupType.GetMethod("Configuration").Invoke(startup, new object[] { app });
            }
            return app;
        }

        public T Get<T>()
        {
            object value;
            if (!instances.TryGetValue(typeof(T), out value))
            {
                Func<IOwinContext, object> factory;
                if (!application.Value.Factories.TryGetValue(typeof(T), out factory))
                {
                    return default(T);
                }
                value = factory(this);
                instances[typeof(T)] = value;
            }
            return (T)value;
        }

        public IOwinContext Set<T>(T value)
        {
            instances[typeof(T)] = value;
            return this;
        }
    }
}

namespace Microsoft.Owin.Security
{
    public class AuthenticationProperties
    {
        public AuthenticationProperties()
        {
            Dictionary = new Dictionary<string, string>();
        }

        public IDictionary<string, string> Dictionary { get; private set; }
        public string RedirectUri { get; set; }
        public bool IsPersistent { get; set; }
    }

    public interface IAuthenticationManager
    {
        void SignIn(AuthenticationProperties properties, params ClaimsIdentity[] identities);
        void SignOut(params string[] authenticationTypes);
        void Challenge(AuthenticationProperties properties, params string[] authenticationTypes);
    }

    public class AuthenticationManager : IAuthenticationManager
    {
        public void SignIn(AuthenticationProperties properties, params ClaimsIdentity[] identities)
        {
            // Only the first identity's NameIdentifier value reaches the forms cookie, where the
            // real cookie middleware stores all of the identity's claims.
            FormsAuthentication.SetAuthCookie(identities[0].FindFirst(ClaimTypes.NameIdentifier).Value, properties.IsPersistent);
        }

        public void SignOut(params string[] authenticationTypes)
        {
            FormsAuthentication.SignOut();
        }

        // Answers 401, which forms authentication turns into the login page.
        public void Challenge(AuthenticationProperties properties, params string[] authenticationTypes)
        {
            System.Web.HttpContext.Current.Response.StatusCode = 401;
        }
    }
}

namespace System.Web
{
    public static class HttpContextBaseExtensions
    {
        public static IOwinContext GetOwinContext(this HttpContextBase context)
        {
            var owinContext = context.Items[typeof(IOwinContext)] as IOwinContext;
            // The real extension throws when there is no OWIN environment; this one creates a
            // context and keeps it in Items for the request.
            if (owinContext == null)
            {
                owinContext = new OwinContext();
                context.Items[typeof(IOwinContext)] = owinContext;
            }
            return owinContext;
        }
    }
}
