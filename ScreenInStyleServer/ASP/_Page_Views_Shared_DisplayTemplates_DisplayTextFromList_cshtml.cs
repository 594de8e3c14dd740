/*
 * Writes the Text of the first item in ViewBag.sourceList whose Value equals the string form of
 * the nullable integer model. A newline follows, and it is written even for a null model or when
 * no item matches.
 */
namespace ASP {    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    
    
    public class _Page_Views_Shared_DisplayTemplates_DisplayTextFromList_cshtml : System.Web.Mvc.WebViewPage<System.Nullable<int>> {
        
        public _Page_Views_Shared_DisplayTemplates_DisplayTextFromList_cshtml() {
        }
        
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        public override void Execute() {
            
            #line 2 "..\..\Views\Shared\DisplayTemplates\DisplayTextFromList.cshtml"
   
    if (Model != null)
    {
        List<SelectListItem> selectList = ViewBag.sourceList;
        // Matching is by string, so model 7 finds Value "7", while a Value of "07" or " 7" is
        // skipped.
        var selected = selectList.Where(item => item.Value == Model.ToString()).FirstOrDefault();
        if (selected != null)
        {

#line default
#line hidden
            
            #line 9 "..\..\Views\Shared\DisplayTemplates\DisplayTextFromList.cshtml"
// Write HTML-encodes the item text.
Write(selected.Text);

#line default
#line hidden
            
            #line 9 "..\..\Views\Shared\DisplayTemplates\DisplayTextFromList.cshtml"
                      
        }
    }

#line default
#line hidden
            WriteLiteral("\r\n");

        }
    }
}
