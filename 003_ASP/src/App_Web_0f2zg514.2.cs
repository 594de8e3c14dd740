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
        
        private FastObjectFactory_app_web_0f2zg514() {
        }
        
        private static object Create_ASP__Page_Views_Shared_EditorTemplates_NullableBool_cshtml() {
            return new ASP._Page_Views_Shared_EditorTemplates_NullableBool_cshtml();
        }
    }
}
namespace ASP {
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
    /// <summary>
    /// The model type is bool?, so this template serves nullable yes/no properties.
    /// </summary>
    public class _Page_Views_Shared_EditorTemplates_NullableBool_cshtml : System.Web.Mvc.WebViewPage<System.Nullable<bool>> {
        
        public _Page_Views_Shared_EditorTemplates_NullableBool_cshtml() {
        }
        
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        public override void Execute() {
            // GetValueOrDefault maps a missing value to false, so null and false both render as an
            // unticked box. After a post, the bound value is then false rather than null.
            Write(System.Web.Mvc.Html.InputExtensions.CheckBox(Html, "", Model.GetValueOrDefault()));
            WriteLiteral("\r\n");
        }
    }
}
