namespace ASP {
using System.Diagnostics.CodeAnalysis;






using System.Runtime.CompilerServices;



using System.Web;

using System.Web.Caching;

using System.Web.Security;

using System.Web.SessionState;

using System.Web.UI;

using System.Web.UI.HtmlControls;

using System.Web.UI.WebControls;

using System.Web.UI.WebControls.WebParts;

using System.Web.Routing;

using System.Web.Mvc.Ajax;

using System.Web.Mvc.Html;

using System.Web.WebPages;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Mvc.RazorView.Compiler", "8.0.11.0")]
    public class _Page_Views__ViewStart_cshtml : System.Web.Mvc.ViewStartPage
    {
        
        public _Page_Views__ViewStart_cshtml()
        {
        }
        
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        public override void Execute()
        {
            
            #line 2 "..\..\Views\_ViewStart.cshtml"
            Layout = "~/Views/Shared/_Layout.cshtml";
            
            #line default
            #line hidden
WriteLiteral("\r\n");

        }
    }
}
