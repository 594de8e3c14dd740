/*
 * Renders the label for a nullable integer status by finding the matching item in the list that
 * ViewBag.sourceList holds. When the status is 1, ViewBag.commandInfoDetails is set and a match
 * exists, it shows a succeeded-with-warning resource text instead. A null status or no match
 * writes no label, but the trailing newline is still written.
 */
namespace ASP {    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    
    
    public class _Page_Views_Shared_DisplayTemplates_DisplayCommandStatus_cshtml : System.Web.Mvc.WebViewPage<System.Nullable<int>> {
        
        public _Page_Views_Shared_DisplayTemplates_DisplayCommandStatus_cshtml() {
        }
        
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        public override void Execute() {

            
            #line 2 "..\..\Views\Shared\DisplayTemplates\DisplayCommandStatus.cshtml"
   
    if (Model != null)
    {
        List<SelectListItem> selectList = ViewBag.sourceList;
        string commandInfo = ViewBag.commandInfoDetails;
        // Values are compared as strings, so status 3 matches Value "3" but not "03"; when values
        // repeat, the first match wins.
        var selected = selectList.Where(item => item.Value == Model.ToString()).FirstOrDefault();

        if (Model == 1 && commandInfo != null && selected != null)
        {
            // A copy carries the warning text, so the supplied list, which later rows may share,
            // keeps its own texts.
            selected = new SelectListItem { Value = selected.Value, Text = ScreenInStyleServer.Resources.CombinedDataViewModelMessage.Value_CommandStatus_SucceededWithWarning };
        }
        if (selected != null)
        {

#line default
#line hidden
            
            #line 20 "..\..\Views\Shared\DisplayTemplates\DisplayCommandStatus.cshtml"
Write(selected.Text);

#line default
#line hidden
            
            #line 20 "..\..\Views\Shared\DisplayTemplates\DisplayCommandStatus.cshtml"
                      
        }
    }

#line default
#line hidden
            // This sits outside the null check, so it runs on every call.
            WriteLiteral("\r\n");

        }
    }
}
