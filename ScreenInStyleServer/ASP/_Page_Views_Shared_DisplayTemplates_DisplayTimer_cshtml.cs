/*
 * Writes a nullable integer timer value through MessageUtil.FormatTimer when it is present, then
 * two newlines.
 */
namespace ASP {    using System;
    
    
    public class _Page_Views_Shared_DisplayTemplates_DisplayTimer_cshtml : System.Web.Mvc.WebViewPage<System.Nullable<int>> {
        
        public _Page_Views_Shared_DisplayTemplates_DisplayTimer_cshtml() {
        }
        
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        public override void Execute() {

            
            #line 1 "..\..\Views\Shared\DisplayTemplates\DisplayTimer.cshtml"
   
    if (Model != null)
    {

#line default
#line hidden
            
            #line 4 "..\..\Views\Shared\DisplayTemplates\DisplayTimer.cshtml"
// This is only reached for a non-null value, and Write HTML-encodes the helper's result.
Write(ScreenInStyleServer.Extensions.MessageUtil.FormatTimer(Model));

#line default
#line hidden
            
            #line 4 "..\..\Views\Shared\DisplayTemplates\DisplayTimer.cshtml"
                         
    }

#line default
#line hidden
            // This is outside the null check, so a null model still yields the two newlines.
            WriteLiteral("\r\n\r\n");

        }
    }
}
