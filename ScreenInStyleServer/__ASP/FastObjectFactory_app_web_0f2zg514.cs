/*
 * Supplies a static factory method that builds a new
 * ASP._Page_Views_Shared_EditorTemplates_NullableBool_cshtml page instance and returns it typed as
 * object.
 */
namespace __ASP {
    using System;
    using System.Web.Security;
    using System.Web;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.WebPages;
    internal class FastObjectFactory_app_web_0f2zg514 {
        
        /// <summary>
        /// The private constructor blocks outside instantiation, so only the static method is used.
        /// </summary>
        private FastObjectFactory_app_web_0f2zg514() {
        }
        
        /// <summary>
        /// Each call constructs a separate instance; nothing is cached or reused.
        /// </summary>
        private static object Create_ASP__Page_Views_Shared_EditorTemplates_NullableBool_cshtml() {
            return new ASP._Page_Views_Shared_EditorTemplates_NullableBool_cshtml();
        }
    }
}
