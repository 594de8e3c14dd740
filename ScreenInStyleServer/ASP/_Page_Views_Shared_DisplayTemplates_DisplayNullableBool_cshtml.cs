/*
 * Writes the localized On or Off resource text for a nullable flag, and nothing for null.
 */
namespace ASP {    using System;
    
    
    public class _Page_Views_Shared_DisplayTemplates_DisplayNullableBool_cshtml : System.Web.Mvc.WebViewPage<System.Nullable<bool>> {
        
        public _Page_Views_Shared_DisplayTemplates_DisplayNullableBool_cshtml() {
        }
        
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        public override void Execute() {
            
            #line 2 "..\..\Views\Shared\DisplayTemplates\DisplayNullableBool.cshtml"
   
    if (Model != null)
    {
        // This is a lifted comparison: true takes the On text and false takes the Off text, while
        // null never gets here because of the outer check.
        if (Model == true)
        {
            Write(ScreenInStyleServer.Resources.CombinedDataViewModelMessage.Value_On);
        }
        else
        {
            Write(ScreenInStyleServer.Resources.CombinedDataViewModelMessage.Value_Off);
        }
    }

#line default
#line hidden
        }
    }
}
