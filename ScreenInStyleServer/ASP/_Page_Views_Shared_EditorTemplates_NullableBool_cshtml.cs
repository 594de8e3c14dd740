/*
 * Renders an editor for a nullable bool model as a single checkbox followed by a line break, so
 * null and false look the same.
 */
namespace ASP {
    #line 1 "..\..\Views\Shared\EditorTemplates\NullableBool.cshtml"
    using System;
    
    #line default
    #line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    public class _Page_Views_Shared_EditorTemplates_NullableBool_cshtml : System.Web.Mvc.WebViewPage<System.Nullable<bool>> {

        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }

        public override void Execute() {
            
            #line 2 "..\..\Views\Shared\EditorTemplates\NullableBool.cshtml"
// An empty name lets the helper take the field name from the template's prefix, and
// GetValueOrDefault maps null to false, which leaves the box unchecked.
Write(Html.CheckBox("", Model.GetValueOrDefault()));

            
            #line default
            #line hidden
WriteLiteral("\r\n");


        }
    }
}
