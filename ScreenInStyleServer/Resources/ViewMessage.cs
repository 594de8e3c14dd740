/*
 * Exposes four button captions from the ViewMessage global resource file as static string
 * properties. Each read looks its key up afresh through HttpContext, in the current UI culture,
 * with nothing cached.
 */
namespace Resources
{
    using System.Web;

    /// <summary>
    /// Proxy of App_GlobalResources/ViewMessage.resx, which ASP.NET compiles at run time.
    /// </summary>
    internal class ViewMessage
    {
        private static string Get(string key)
        {
            return (string)HttpContext.GetGlobalResourceObject("ViewMessage", key);
        }

        public static string Button_Cancel { get { return Get("Button_Cancel"); } }

        public static string Button_Ok { get { return Get("Button_Ok"); } }

        public static string Button_Reload { get { return Get("Button_Reload"); } }

        public static string Button_Reset { get { return Get("Button_Reset"); } }
    }
}
