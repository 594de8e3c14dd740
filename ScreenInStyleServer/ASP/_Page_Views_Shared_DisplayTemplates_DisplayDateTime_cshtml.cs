/*
 * Writes a nullable date and time through MessageUtil.FormatDateTime, and writes nothing at all
 * when the value is null.
 */
namespace ASP {    using System;
    
    
    public class _Page_Views_Shared_DisplayTemplates_DisplayDateTime_cshtml : System.Web.Mvc.WebViewPage<System.Nullable<System.DateTime>> {
        
        public _Page_Views_Shared_DisplayTemplates_DisplayDateTime_cshtml() {
        }
        
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        public override void Execute() {

            
            #line 1 "..\..\Views\Shared\DisplayTemplates\DisplayDateTime.cshtml"
   
    // The null check keeps the helper from ever receiving a null value.
    if (Model != null)
    {

#line default
#line hidden
            
            #line 4 "..\..\Views\Shared\DisplayTemplates\DisplayDateTime.cshtml"
// Write HTML-encodes the returned string, and no newline literal follows, so the output is only
// the formatted text.
Write(ScreenInStyleServer.Extensions.MessageUtil.FormatDateTime(Model));

#line default
#line hidden
            
            #line 4 "..\..\Views\Shared\DisplayTemplates\DisplayDateTime.cshtml"
                                   
    }

#line default
#line hidden

        }
    }
}
