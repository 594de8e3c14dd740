namespace __ASP { 
    using System.Runtime.CompilerServices;


    /// <summary>
    /// FastObjectFactory_app_web_ga3hsiqv class.
    /// This class provides methods to create object instances related to ASP.NET
    /// pages in an application, without using reflection.  The class contains 
    /// one method for each page, which returns a new instance of the page.
    /// </summary>
    internal class FastObjectFactory_app_web_ga3hsiqv {
        
        /// <summary>
        /// Private so the factory is never instantiated; only its static creation methods are used.
        /// </summary>
        private FastObjectFactory_app_web_ga3hsiqv() {
        }
        
        /// <summary>
        /// Returns a new page on every call, so no state is shared between requests.
        /// </summary>
        private static object Create_ASP__Page_Views__ViewStart_cshtml() {
            return new ASP._Page_Views__ViewStart_cshtml();
        }
    }
}

namespace ASP {
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.Adapters;
    using ASP;
    using System.Web.Helpers;
    
    
    /// <summary>
    ///_Page_Views__ViewStart_cshtml class.
    ///</summary>
    #line hidden
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class _Page_Views__ViewStart_cshtml : System.Web.Mvc.ViewStartPage {
        
        public _Page_Views__ViewStart_cshtml() {
        }
        
        protected global_asax ApplicationInstance 
        {
            get
            {
                // The cast throws InvalidCastException if the running application instance is not
                // global_asax.
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        public override void Execute() {
            // Every view rendered after this start page inherits this layout unless the view sets
            // its own Layout, because the view-start page runs before the view's own code.
            this.Layout = "~/Views/Shared/_Layout.cshtml";
            WriteLiteral("\r\n");
        
        }
    }
}
