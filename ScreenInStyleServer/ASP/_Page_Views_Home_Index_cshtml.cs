/*
 * Renders a page that lists either computers or monitors, with a folder sidebar, a keyword search
 * form, a sortable and paged table with a checkbox on each row, and a bottom toolbar of bulk
 * actions. Execute first reads every input from ViewBag, works out the paging numbers and cuts the
 * list down to the current page, then writes the HTML from top to bottom. Those paging values feed
 * both the table and the pager links. Two forms are written: one posts the keyword rows back to
 * Home/Index, and one posts the selected rows, the current page and the name of the clicked button
 * to Computer/Dispatch. A Scripts section adds browser-side row highlighting that stays in step
 * with the checkboxes.
 */
#pragma warning disable 1591
namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using ScreenInStyleServer.Extensions;
    using Resources;
    
    
    /// <summary>
    /// The attribute ties this class to the virtual view path, so a view lookup for Home/Index
    /// resolves to it.
    /// </summary>
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Home/Index.cshtml")]
    public class _Page_Views_Home_Index_cshtml : System.Web.Mvc.WebViewPage<dynamic> {
        public _Page_Views_Home_Index_cshtml() {
        }
        /// <summary>
        /// Casts the request's application object to global_asax. The cast throws if the running
        /// application object is of another type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Writes the whole page to the response in document order. The C# setup at the top must
        /// run before any markup, because the paging variables and the trimmed list it produces are
        /// used throughout.
        /// </summary>
        public override void Execute() {
            
            #line 3 "..\..\Views\Home\Index.cshtml"
            
            #line default
            #line hidden

WriteLiteral("\r\n");


            
            #line 4 "..\..\Views\Home\Index.cshtml"
  
    // The sidebar loop enumerates the folders once. A null value here would throw when that loop
    // starts.
    IEnumerable<ScreenInStyleServer.Models.Folder> folders = this.ViewBag.folders;
    // The value is cast from dynamic, so a null or non-integer ViewBag entry throws at this point.
    // It decides which folder is highlighted and is also the id sent by the Edit, EditPolicy and
    // Delete folder menu links.
    var selectedFolderId = (int)this.ViewBag.selectedFolderId;
    // This switches the styling of the Computer/Monitor toggle and chooses which command and asset
    // menus the toolbar shows.
    var isComputerList = (bool)this.ViewBag.isComputerList;
    // This holds the full filtered list before paging. If it is a deferred query, the Count below
    // and the later Skip/Take each run it again.
    IEnumerable<ScreenInStyleServer.Models.CombinedDataViewModel> combinedDataViewModels = this.ViewBag.CombinedList;
    // The column list drives three things: the header cells, the cell chosen for each row, and the
    // options of every keyword dropdown. Its order is the table's column order.
    IEnumerable<ScreenInStyleServer.Models.ColumnViewModel> columns = this.ViewBag.columns;
    // Each keyword becomes one search row. With an empty sequence no rows are written, and so
    // neither are the search and clear buttons.
    IEnumerable<ScreenInStyleServer.Models.KeywordViewModel> keywords = this.ViewBag.keywords;
    // This value is compared with each column.Name by ordinary string equality. Only an exact
    // match gets a sort arrow.
    var sortColumn = (string)this.ViewBag.sortColumn;
    // Only consulted for the column matching sortColumn, to choose between the up and down arrow.
    var sortAscending = (bool)this.ViewBag.sortAscending;


    // ページングのカリキュレーション
    var totalItemsCount = combinedDataViewModels.Count();
    // This is the divisor for the page count, so a value of zero would throw a divide-by-zero
    // exception on the next calculation.
    var numberPerPage = (int)this.ViewBag.currentNumberPerPage;
    // This is the requested page number, 1-based. Only the upper bound is checked below. A value
    // of 0 or less is kept as given.
    var currentPage = (int)this.ViewBag.currentPage;
    // Integer division plus a remainder check gives ceiling division. Example: 25 items at 10 per
    // page gives 25/10 = 2, and the remainder of 5 adds one, so there are 3 pages. With 0 items
    // the count stays 0.
    var totalPagenationCount = totalItemsCount / numberPerPage;
    if ((totalItemsCount % numberPerPage) != 0)
    {
        totalPagenationCount++;
    }
    // A page past the end falls back to the first page. For example, page 4 when there are 3 pages
    // becomes 1. With 0 items there are 0 pages, so any positive page becomes 1.
    if (currentPage > totalPagenationCount)
    {
        currentPage = 1;
    }
    // 表示させるページネーションのすぐ前のページを取得し、
    // 10の倍数で切り上げる
    int pageBlock = ((currentPage - 1) / 10);
    // Pages are grouped in blocks of ten. Example: current page 23 gives (23-1)/10 = 2, so the
    // block runs from 21 to 30. Pages 1 to 10 all give block 0.
    int startPage = ((10 * pageBlock) + 1);
    // This is the nominal end of the block before it is clamped to the real page count.
    int endPage = ((10 * pageBlock) + 10);
    // Clamps the block end. Example: 3 pages total gives a range of 1 to 3. With 0 items endPage
    // becomes 0, so the page-number loop in the pager writes nothing.
    endPage = endPage > totalPagenationCount ? totalPagenationCount : endPage;

    // 一覧に表示する開始インデックスと終了インデックス
    int startIndex = ((numberPerPage * (currentPage - 1)) + 1);
    // startIndex is the 1-based position of the first visible item, used only for the "start - end
    // / total" label. With no items it is forced to 0 so the label reads "0 - 0 / 0".
    startIndex = totalItemsCount == 0 ? 0 : startIndex;
    // Example: page 3 at 10 per page with 25 items gives startIndex 21 and endIndex 30, which is
    // then clamped to 25. The label shows "21 - 25 / 25".
    int endIndex = (numberPerPage * currentPage);
    // Right after this, the list is replaced by just the current page's slice: Skip
    // numberPerPage*(currentPage-1), then Take numberPerPage. totalItemsCount was taken before the
    // slice, so the pager still reflects the whole list.
    endIndex = endIndex > totalItemsCount ? totalItemsCount : endIndex;

    // 指定したページに表示される一覧を取得
    combinedDataViewModels
        = combinedDataViewModels
            .Skip(numberPerPage * (currentPage - 1))
            .Take(numberPerPage);

#line default
#line hidden
WriteLiteral("\r\n\r\n");


            
            #line 56 "..\..\Views\Home\Index.cshtml"
  



#line default
#line hidden
WriteLiteral("<div");

WriteLiteral(" class=\"container-fluid\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n        <div");

// The sidebar is fixed at 300px wide and stacked above the scrolling content. The main panes
// further down use 310px of left padding to stay clear of it.
WriteLiteral(" style=\"overflow-y:auto;height:90%;width:300px;position:fixed;z-index:3;background-co" +
"lor:#FFFFFF;padding-left:20px;padding-right:20px;padding-top:20px\"");

WriteLiteral(">\r\n");


WriteLiteral("\r\n            <div");

WriteLiteral(" class=\"list-group\"");

// This group holds two links that switch the list between computers and monitors by sending
// isComputerList as a query value to Index.
WriteLiteral(" id=\"computerList\"");

WriteLiteral(" role=\"group\"");

WriteLiteral(">\r\n                <a");

// The link to the computer list sends isComputerList=true. The matching monitor link sends false.
WriteAttribute("href", Tuple.Create(" href=\"", 1864), Tuple.Create("\"", 1920)
, Tuple.Create(Tuple.Create("", 1871), Tuple.Create<System.Object, System.Int32>(Url.Action("Index", new {
isComputerList = true
}
)
, 1871), false)
);

// The active class follows isComputerList. The sibling link uses the inverse condition, so exactly
// one of the two is marked active.
WriteAttribute("class", Tuple.Create("\r\n                   class=\"", 1921), Tuple.Create("\"", 2013)
, Tuple.Create(Tuple.Create("", 1949), Tuple.Create<System.Object, System.Int32>(isComputerList ? "list-group-item active" : "list-group-item"
, 1949), false)
);

WriteLiteral(">\r\n                    <span");

// The check glyph is always written and is hidden with invisible rather than left out. This keeps
// its 20px of space, so both labels line up.
WriteAttribute("class", Tuple.Create(" class=\"", 2042), Tuple.Create("\"", 2131)
, Tuple.Create(Tuple.Create("", 2050), Tuple.Create<System.Object, System.Int32>(isComputerList ? "glyphicon glyphicon-ok" : "glyphicon glyphicon-ok invisible"
, 2050), false)
);

WriteLiteral(" style=\"width:20px;margin-left:20px;\"");

WriteLiteral("></span>\r\n");

WriteLiteral("                    ");

            
            #line 72 "..\..\Views\Home\Index.cshtml"
               // The visible label is looked up by resource key, not written as literal text.
               Write(Html.LocalResource("Button_ComputerList"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </a>\r\n                <a");

// Same as the link above with isComputerList=false. Its class and glyph conditions are flipped.
WriteAttribute("href", Tuple.Create(" href=\"", 2283), Tuple.Create("\"", 2340)
, Tuple.Create(Tuple.Create("", 2290), Tuple.Create<System.Object, System.Int32>(Url.Action("Index", new {
isComputerList = false
}
)
, 2290), false)
);

WriteAttribute("class", Tuple.Create("\r\n                   class=\"", 2341), Tuple.Create("\"", 2433)
, Tuple.Create(Tuple.Create("", 2369), Tuple.Create<System.Object, System.Int32>(isComputerList ? "list-group-item" : "list-group-item active"
, 2369), false)
);

WriteLiteral(">\r\n                    <span");

WriteAttribute("class", Tuple.Create(" class=\"", 2462), Tuple.Create("\"", 2551)
, Tuple.Create(Tuple.Create("", 2470), Tuple.Create<System.Object, System.Int32>(isComputerList ? "glyphicon glyphicon-ok invisible" : "glyphicon glyphicon-ok"
, 2470), false)
);

WriteLiteral(" style=\"width:20px;margin-left:20px;\"");

WriteLiteral("></span>\r\n");

WriteLiteral("                    ");

            
            #line 75 "..\..\Views\Home\Index.cshtml"
               Write(Html.LocalResource("Button_MonitorList"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </a>\r\n            </div>\r\n\r\n\r\n            <div");

// This list holds one link per folder. Each link reloads Index with that folder's id as
// selectedFolderId.
WriteLiteral(" class=\"list-group sis-list-group\"");

WriteLiteral(" id=\"folderList\"");

WriteLiteral(" role=\"group\"");

WriteLiteral(">\r\n");


            
            #line 84 "..\..\Views\Home\Index.cshtml"
                
                
                // Folders are written in the order the sequence yields them.
                foreach (var folder in folders)
                {

            
            #line default
            #line hidden
WriteLiteral("                    <a");

// Only selectedFolderId is put in the link. Whether other filters carry over depends on how Index
// handles the request.
WriteAttribute("href", Tuple.Create(" href=\"", 2879), Tuple.Create("\"", 2934)
, Tuple.Create(Tuple.Create("", 2886), Tuple.Create<System.Object, System.Int32>(Url.Action("Index", new {
selectedFolderId = folder.Id
}
)
, 2886), false)
);

WriteLiteral("\r\n                       style=\"word-break:break-all\"");

// A folder is highlighted only when its Id equals selectedFolderId. If no folder matches, none is
// highlighted.
WriteAttribute("class", Tuple.Create("\r\n                       class=\"", 2988), Tuple.Create("\"", 3097)
, Tuple.Create(Tuple.Create("", 3020), Tuple.Create<System.Object, System.Int32>(folder.Id == selectedFolderId ? "list-group-item active" : "list-group-item"
, 3020), false)
);

WriteLiteral(">\r\n                        <table>\r\n                            <tr>\r\n                                <td");

WriteLiteral(" style=\"width:44px;vertical-align:top\"");

WriteLiteral(">\r\n                                    <span");

// The list icon shows only for folders whose AppConfigEnabled is true. Otherwise it is invisible
// but still takes up its width, so folder names stay aligned.
WriteAttribute("class", Tuple.Create(" class=\"", 3285), Tuple.Create("\"", 3393)
, Tuple.Create(Tuple.Create("", 3293), Tuple.Create<System.Object, System.Int32>(folder.AppConfigEnabled ? "glyphicon glyphicon-list-alt" : "glyphicon glyphicon-list-alt invisible"
, 3293), false)
);

WriteLiteral(" style=\"width:20px\"");

// The tooltip text is given only when the icon is visible. Otherwise the title is empty.
WriteAttribute("title", Tuple.Create("\r\n                                          title=\"", 3413), Tuple.Create("\"", 3537)
, Tuple.Create(Tuple.Create("", 3464), Tuple.Create<System.Object, System.Int32>(folder.AppConfigEnabled ? Html.LocalResource("TooltipFolderPolicy") : ""
, 3464), false)
);

WriteLiteral("></span>\r\n                                    <span");

// The selected folder shows an open-folder glyph and all others show a closed one, using the same
// Id test as the active class.
WriteAttribute("class", Tuple.Create(" class=\"", 3589), Tuple.Create("\"", 3700)
, Tuple.Create(Tuple.Create("", 3597), Tuple.Create<System.Object, System.Int32>(folder.Id == selectedFolderId ? "glyphicon glyphicon-folder-open" : "glyphicon glyphicon-folder-close"
, 3597), false)
);

WriteLiteral(" style=\"width:20px\"");

WriteLiteral("></span>\r\n                                </td>\r\n                                <td>\r\n");

WriteLiteral("                                    ");

            
            #line 100 "..\..\Views\Home\Index.cshtml"
                               // Write HTML-encodes the folder name, so markup characters in a
                               // name show up as text.
                               Write(folder.Name);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n\r\n\r\n                    </a>\r\n");


            
            #line 108 "..\..\Views\Home\Index.cshtml"
                
                }
                        

            
            #line default
            #line hidden
// The folder actions menu opens upward. Apart from Create, every entry acts on selectedFolderId
// rather than on a folder chosen in the menu.
WriteLiteral("            </div>\r\n\r\n            <div");

WriteLiteral(" class=\"text-center\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"btn-group dropup\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-primary dropdown-toggle\"");

WriteLiteral(" data-toggle=\"dropdown\"");

WriteLiteral(" aria-haspopup=\"true\"");

WriteLiteral(" aria-expanded=\"false\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

            
            #line 114 "..\..\Views\Home\Index.cshtml"
                   Write(Html.LocalResource("Button_Folder"));

            
            #line default
            #line hidden
WriteLiteral(" <span");

WriteLiteral(" class=\"caret\"");

WriteLiteral("></span>\r\n                    </button>\r\n                    <ul");

WriteLiteral(" class=\"dropdown-menu\"");

WriteLiteral(">\r\n                        <li><a");

// Folder creation needs no id, so null route values are passed.
WriteAttribute("href", Tuple.Create(" href=\"", 4470), Tuple.Create("\"", 4520)
, Tuple.Create(Tuple.Create("", 4477), Tuple.Create<System.Object, System.Int32>(Url.Action("CreateFolder", "Folder", null)
, 4477), false)
);

WriteLiteral(">");

            
            #line 116 "..\..\Views\Home\Index.cshtml"
                                                        Write(Html.LocalResource("Button_Foder_Create"));

            
            #line default
            #line hidden
WriteLiteral("</a></li>\r\n                        <li><a");

// Sends the currently selected folder's id as id. The same pattern is used for the Edit and Delete
// entries.
WriteAttribute("href", Tuple.Create(" href=\"", 4605), Tuple.Create("\"", 4678)
, Tuple.Create(Tuple.Create("", 4612), Tuple.Create<System.Object, System.Int32>(Url.Action("EditPolicy", "Folder", new {
id = selectedFolderId
}
)
, 4612), false)
);

WriteLiteral(">");

            
            #line 117 "..\..\Views\Home\Index.cshtml"
                                                                                     Write(Html.LocalResource("Button_Folder_EditPolicy"));

            
            #line default
            #line hidden
WriteLiteral("</a></li>\r\n                        <li><a");

// Opens the edit page for the selected folder.
WriteAttribute("href", Tuple.Create(" href=\"", 4768), Tuple.Create("\"", 4841)
, Tuple.Create(Tuple.Create("", 4775), Tuple.Create<System.Object, System.Int32>(Url.Action("EditFolder", "Folder", new {
id = selectedFolderId
}
)
, 4775), false)
);

WriteLiteral(">");

            
            #line 118 "..\..\Views\Home\Index.cshtml"
                                                                                   Write(Html.LocalResource("Button_Folder_Edit"));

            
            #line default
            #line hidden
WriteLiteral("</a></li>\r\n                        <li><a");

// This link only navigates to the DeleteFolder action with the selected id. Any confirmation step
// happens there.
WriteAttribute("href", Tuple.Create(" href=\"", 4925), Tuple.Create("\"", 5000)
, Tuple.Create(Tuple.Create("", 4932), Tuple.Create<System.Object, System.Int32>(Url.Action("DeleteFolder", "Folder", new {
id = selectedFolderId
}
)
, 4932), false)
);

WriteLiteral(">");

            
            #line 119 "..\..\Views\Home\Index.cshtml"
                                                                                     Write(Html.LocalResource("Button_Folder_Delete"));

            
            #line default
            #line hidden
WriteLiteral("</a></li>\r\n                    </ul>\r\n                </div>\r\n            </div>\r" +
"\n\r\n        </div>\r\n\r\n        <div");

// This is the top content area holding the error message and the keyword search form. Its left
// padding keeps it clear of the fixed sidebar.
WriteLiteral(" style=\"padding-left:310px;z-index:1;margin-bottom:20px;padding-top:20px\"");

WriteLiteral(">\r\n");

WriteLiteral("\r\n\r\n");

WriteLiteral("\r\n");

WriteLiteral("            ");

            
            #line 128 "..\..\Views\Home\Index.cshtml"
            // The message comes from TempData under errorMessage, so it normally carries over from
            // a previous request that redirected here. An empty string is passed when the key is
            // missing.
            Write(Html.ErrorMessage(TempData.ContainsKey("errorMessage") ? (string)TempData["errorMessage"] : ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("\r\n");


            
            #line 132 "..\..\Views\Home\Index.cshtml"
 // This first form posts the keyword rows to Home/Index. Disposing the using block writes the
 // closing form tag, so everything written inside the block is part of this form.
 using (Html.BeginForm("Index", "Home"))
 {

            
            #line default
            #line hidden


            
            #line 133 "..\..\Views\Home\Index.cshtml"
// Writes the anti-forgery hidden field for this form. An action that validates the token rejects
// posts that do not carry it.
Write(Html.AntiForgeryToken());

            
            #line default
            #line hidden


            
            #line 133 "..\..\Views\Home\Index.cshtml"
    // This counter builds the keywords[i] field names so the posted rows bind back as an indexed
    // list. Because it starts at 0 and rises by one per row, the indices are contiguous.
    int i = 0;

            
            #line default
            #line hidden


            
            #line 135 "..\..\Views\Home\Index.cshtml"
     // One row is written per keyword entry, each holding a column dropdown, a text box and a
     // third cell that holds the buttons only on the last row.
     foreach (var keyword in keywords)
    {

            
            #line default
            #line hidden
WriteLiteral("                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" style=\"width:800px\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"col-xs-4\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

            
            #line 138 "..\..\Views\Home\Index.cshtml"
                       // Options come from columns, with Name as the value and DisplayName as the
                       // text. keyword.ColumnName is pre-selected, so the search state shows again
                       // after a post.
                       var columnSelect = new SelectList(columns, "Name", "DisplayName", keyword.ColumnName);

            
            #line default
            #line hidden


            
            #line 139 "..\..\Views\Home\Index.cshtml"
                    // The field name takes the form keywords[0].ColumnName, keywords[1].ColumnName
                    // and so on, matching the text box below so both fields bind to the same list
                    // item.
                    Write(Html.DropDownList("keywords[" + i + "]." + "ColumnName", columnSelect, (object)new { @class = "form-control" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"col-xs-4\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

            
            #line 141 "..\..\Views\Home\Index.cshtml"
                       // Pre-fills the text box with the word already entered for this row.
                       Write(Html.TextBox("keywords[" + i + "]." + "Word", keyword.Word, (object)new { @class = "form-control" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"col-xs-4\"");

WriteLiteral(">\r\n");


            
            #line 145 "..\..\Views\Home\Index.cshtml"
                            // The counter is raised before the check below so that on the last row
                            // it equals the count. Example: with 3 keywords, after the third row i
                            // becomes 3, which matches Count 3, and the buttons are written there.
                            i++;

            
            #line default
            #line hidden
WriteLiteral("\r\n");


            
            #line 146 "..\..\Views\Home\Index.cshtml"
                            // Count is worked out again on each row. Only the last row gets the
                            // Search and Clear buttons.
                            if (keywords.Count() == i)
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <input");

WriteLiteral(" type=\"submit\"");

// A form posts the name of only the submit button that was clicked, which lets the receiving
// action tell Search from Clear.
WriteLiteral(" name=\"searchButton\"");

WriteAttribute("value", Tuple.Create(" value=\"", 6566), Tuple.Create("\"", 6610)
, Tuple.Create(Tuple.Create("", 6574), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Buttom_Search")
, 6574), false)
);

WriteLiteral(" class=\"btn btn-primary\"");

WriteLiteral(" />\r\n");

WriteLiteral("                                <input");

WriteLiteral(" type=\"submit\"");

// Clear is also a submit button, so it posts the current keyword rows along with its own name.
WriteLiteral(" name=\"clearButton\"");

WriteAttribute("value", Tuple.Create(" value=\"", 6711), Tuple.Create("\"", 6754)
, Tuple.Create(Tuple.Create("", 6719), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_Clear")
, 6719), false)
);

WriteLiteral(" class=\"btn btn-info\"");

WriteLiteral(" />\r\n");


            
            #line 150 "..\..\Views\Home\Index.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral("                        </div>\r\n                    </div>\r\n");


            
            #line 153 "..\..\Views\Home\Index.cshtml"
                                   
    }
 }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        </div>\r\n");

WriteLiteral("\r\n\r\n");

            
            #line 161 "..\..\Views\Home\Index.cshtml"
        
        // The second form wraps the table and the bottom toolbar. It posts every row checkbox and
        // hidden id, and the name of the clicked toolbar button, to Computer/Dispatch, with the
        // current page sent as route value n.
        using (Html.BeginForm("Dispatch", "Computer", new { n = currentPage }))
    {

            
            #line default
            #line hidden


            
            #line 163 "..\..\Views\Home\Index.cshtml"
// Writes the anti-forgery hidden field for the Dispatch form. It is separate from the search
// form's token because each form posts on its own.
Write(Html.AntiForgeryToken());

            
            #line default
            #line hidden
WriteLiteral("            <div");

WriteLiteral(" style=\"padding-left:310px;z-index:1;margin-bottom:85px\"");

WriteLiteral(">\r\n                <div>\r\n                    <div");

WriteLiteral(" class=\"table\"");

WriteLiteral(">\r\n                        <table");

WriteLiteral(" class=\"table\"");

WriteLiteral(">\r\n                            <tr");

// The header row's first cell is empty so that it sits above the checkbox column.
WriteLiteral(" class=\"sis-header\"");

WriteLiteral(">\r\n                                <th>\r\n                                </th>\r\n");


            
            #line 174 "..\..\Views\Home\Index.cshtml"
                                 
                                    // Header cells follow the same column order as the data cells
                                    // further down, so the two stay aligned.
                                    foreach (var column in columns)
                                    {
                                        
            
            #line default
            #line hidden
WriteLiteral("                                    <th");

WriteLiteral(" class=\"text-center\"");

// The tooltip is looked up with the key formed as the column name followed by _Info.
WriteAttribute("title", Tuple.Create(" title=\"", 7626), Tuple.Create("\"", 7683)
, Tuple.Create(Tuple.Create("", 7634), Tuple.Create<System.Object, System.Int32>(Html.CombinedDataResource(String.Format("{0}_Info", column.Name))
, 7634), false)
);

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"sis-list-header\"");

WriteLiteral(">\r\n                                            <a");

WriteLiteral(" class=\"sis-sortAnchor\"");

// The sort link sends only sortColumn. No direction is put in the URL, so whether a repeated click
// reverses the order is decided by the Index action.
WriteAttribute("href", Tuple.Create(" href=\"", 7827), Tuple.Create("\"", 7896)
, Tuple.Create(Tuple.Create("", 7834), Tuple.Create<System.Object, System.Int32>(Url.Action("Index", "Home", new {
sortColumn = column.Name }
)
, 7834), false)
);

WriteLiteral(">\r\n");

WriteLiteral("                                                ");

            
            #line 179 "..\..\Views\Home\Index.cshtml"
                                           Write(column.DisplayName);

            
            #line default
            #line hidden
WriteLiteral("\r\n");


            
            #line 180 "..\..\Views\Home\Index.cshtml"
                                                 // Only the column currently sorted on gets an arrow
                                                 // glyph, up when ascending and down otherwise.
                                                 if (column.Name == sortColumn)
                                                {
                                                    if (sortAscending == true)
                                                    {

            
            #line default
            #line hidden
WriteLiteral("                                                        <span");

WriteLiteral(" class=\"glyphicon glyphicon-menu-up\"");

WriteLiteral("></span>\r\n");


            
            #line 184 "..\..\Views\Home\Index.cshtml"
                                                    }
                                                    else
                                                    {

            
            #line default
            #line hidden
WriteLiteral("                                                        <span");

WriteLiteral(" class=\"glyphicon glyphicon-menu-down\"");

WriteLiteral("></span>\r\n");


            
            #line 186 "..\..\Views\Home\Index.cshtml"
                                                    }
                                                }

            
            #line default
            #line hidden
WriteLiteral("                                            </a>\r\n                                        </" +
"div>\r\n                                    </th>\r\n");


            
            #line 190 "..\..\Views\Home\Index.cshtml"
                                    }
                                

            
            #line default
            #line hidden
WriteLiteral("                            </tr>\r\n\r\n");

            
            #line 194 "..\..\Views\Home\Index.cshtml"
                             
                            // This gives each rendered row a 0-based index used in the
                            // selectedRows field names. It restarts at 0 on every page, so the
                            // indices count rows on the current page, not positions in the full
                            // list.
                            int toggleNumber = 0;
                            

            
            #line default
            #line hidden
WriteLiteral("\r\n");


            
            #line 197 "..\..\Views\Home\Index.cshtml"
                             // Only the current page's slice is walked here, because the list was
                             // already replaced with the Skip/Take result.
                             foreach (var viewModel in combinedDataViewModels)
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <tr");

// A pre-selected row gets the info class. The page script adds or removes the same class as the
// checkbox changes, so the two stay matched.
WriteAttribute("class", Tuple.Create(" class=\"", 9169), Tuple.Create("\"", 9209)
, Tuple.Create(Tuple.Create("", 9177), Tuple.Create<System.Object, System.Int32>(viewModel.IsSelected ? "info" : string.Empty
, 9177), false)
);

WriteLiteral(">\r\n                                    <td");

WriteLiteral(" class=\"sis-checkbox text-center\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 200 "..\..\Views\Home\Index.cshtml"
                                   // Html.CheckBox writes a hidden false input next to the
                                   // checkbox, so unchecked rows still post IsSelected=false and
                                   // the row list posts back complete.
                                   Write(Html.CheckBox("selectedRows[" + toggleNumber + "]." + "IsSelected", viewModel.IsSelected));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                                        ");

            
            #line 201 "..\..\Views\Home\Index.cshtml"
                                    // The hidden ComputerId lets the receiving action work out
                                    // which computer each posted row refers to.
                                    Write(Html.Hidden("selectedRows[" + toggleNumber + "]." + "ComputerId", viewModel.ComputerId));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                                        ");

            
            #line 202 "..\..\Views\Home\Index.cshtml"
                                    // The hidden MonitorId is posted for every row next to
                                    // ComputerId. Both ids travel whichever list mode is shown.
                                    Write(Html.Hidden("selectedRows[" + toggleNumber + "]." + "MonitorId", viewModel.MonitorId));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </td>\r\n");


            
            #line 204 "..\..\Views\Home\Index.cshtml"
                                     
                                        // Each column's cell type is chosen by an exact match on
                                        // column.Name. Any name not listed falls through to a
                                        // plain cell with the model value.
                                        foreach (var column in columns)
                                        {
                                            // This plain cell has no sis-checkbox class, so the
                                            // page script treats a click on it as a row toggle.
                                            if (column.Name == "ComputerStatusString")
                                            {

            
            #line default
            #line hidden
WriteLiteral("                                            <td>\r\n");


            
            #line 211 "..\..\Views\Home\Index.cshtml"
                                                 // A green check is written only when
                                                 // ComputerConnected has a value and that value is
                                                 // true. A null or false value shows the red cross.
                                                 if (viewModel.ComputerConnected.HasValue && viewModel.ComputerConnected.Value == true)
                                                {

            
            #line default
            #line hidden
WriteLiteral("                                                    <span");

WriteLiteral(" class=\"glyphicon glyphicon-ok\"");

WriteLiteral(" style=\"color:green\"");

WriteLiteral("></span>\r\n");


            
            #line 213 "..\..\Views\Home\Index.cshtml"
                                                }
                                                else
                                                {

            
            #line default
            #line hidden
WriteLiteral("                                                    <span");

WriteLiteral(" class=\"glyphicon glyphicon-remove\"");

WriteLiteral(" style=\"color:red\"");

WriteLiteral("></span>\r\n");


            
            #line 215 "..\..\Views\Home\Index.cshtml"
                                                }

            
            #line default
            #line hidden
WriteLiteral("                                                ");

            
            #line 216 "..\..\Views\Home\Index.cshtml"
                                           // The status text is written after the icon, using the
                                           // model value for this column name.
                                           Write(Html.ModelValue(viewModel, column.Name));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                            </td>\r\n");


            
            #line 218 "..\..\Views\Home\Index.cshtml"
                                            }
                                            else if (column.Name == "NotificationCodeString")
                                            {

            
            #line default
            #line hidden
WriteLiteral("                                            <td");

WriteLiteral(" class=\"sis-checkbox\"");

WriteLiteral(">\r\n");


            
            #line 221 "..\..\Views\Home\Index.cshtml"
                                                 // The warning block is written whenever the string
                                                 // is not equal to String.Empty. A null value also
                                                 // fails that equality and takes this branch.
                                                 if (viewModel.NotificationCodeString != String.Empty)
                                                {

            
            #line default
            #line hidden
WriteLiteral("                                                    <div");

WriteLiteral(" class=\"text-center\"");

WriteLiteral(">\r\n                                                        <div");

// The full notification text is used as the tooltip on the warning icon.
WriteAttribute("title", Tuple.Create(" title=\"", 11289), Tuple.Create("\"", 11325)
, Tuple.Create(Tuple.Create("", 11297), Tuple.Create<System.Object, System.Int32>(viewModel.NotificationCodeString
, 11297), false)
);

WriteLiteral(">\r\n                                                            <a");

WriteLiteral(" class=\"sis-link\"");

// The icon links to Client/Detail with the computer id and the current page as n, presumably so a
// later return can reopen this page.
WriteAttribute("href", Tuple.Create(" href=\"", 11408), Tuple.Create("\"", 11497)
, Tuple.Create(Tuple.Create("", 11415), Tuple.Create<System.Object, System.Int32>(Url.Action("Detail", "Client", new {
id = viewModel.ComputerId, n = currentPage }
)
, 11415), false)
);

WriteLiteral(">\r\n                                                                <svg");

WriteLiteral(" style=\"width:23px; height:23px\"");

WriteLiteral(" viewBox=\"0 0 8 7\"");

WriteLiteral(">\r\n                                                                    <path");

WriteLiteral(" fill=\"#fcb03f\"");

WriteLiteral(" d=\"M7.2,7.2H0.8C0.5,7.2,0.3,7,0.1,6.8C0,6.5,0,6.2,0.1,6l3.2-5.5C3.5,0.2,3.7,0,4,0c0.3" +
",0,0.6,0.2,0.7,0.4\r\n\t\t\tL7.9,6c0.1,0.3,0.1,0.6,0,0.8C7.8,7,7.5,7.2,7.2,7.2L7.2,7.2z\"");

WriteLiteral(" />\r\n                                                                    <text");

WriteLiteral(" x=\"3\"");

WriteLiteral(" y=\"6\"");

WriteLiteral(" style=\"font-size:6px; font-family:inherit; fill:#ffffff\"");

WriteLiteral(">!</text>\r\n                                                                </svg>\r\n                                                            </a>\r\n                                                        </div>\r\n                                                        <a");

WriteLiteral(" class=\"sis-link\"");

// The notification text uses the same Client/Detail target as the icon.
WriteAttribute("href", Tuple.Create(" href=\"", 12314), Tuple.Create("\"", 12403)
, Tuple.Create(Tuple.Create("", 12321), Tuple.Create<System.Object, System.Int32>(Url.Action("Detail", "Client", new {
id = viewModel.ComputerId, n = currentPage }
)
, 12321), false)
);

WriteLiteral(">\r\n");

WriteLiteral("                                                            ");

            
            #line 231 "..\..\Views\Home\Index.cshtml"
                                                       Write(viewModel.NotificationCodeString);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                                        </a>\r\n                                                    </div>\r\n");


            
            #line 234 "..\..\Views\Home\Index.cshtml"
                                                }

            
            #line default
            #line hidden
WriteLiteral("                                            </td>\r\n");


            
            #line 236 "..\..\Views\Home\Index.cshtml"
                                            }
                                            else if (column.Name == "ComputerName")
                                            {

            
            #line default
            #line hidden
WriteLiteral("                                            <td");

WriteLiteral(" class=\"sis-checkbox\"");

WriteLiteral(">\r\n                                                <a");

WriteLiteral(" class=\"sis-link\"");

// The computer name is a link to Client/Detail. The cell carries sis-checkbox, so clicking the
// link does not also toggle the row.
WriteAttribute("href", Tuple.Create(" href=\"", 13026), Tuple.Create("\"", 13115)
, Tuple.Create(Tuple.Create("", 13033), Tuple.Create<System.Object, System.Int32>(Url.Action("Detail", "Client", new {
id = viewModel.ComputerId, n = currentPage }
)
, 13033), false)
);

WriteLiteral(">\r\n");

WriteLiteral("                                                    ");

            
            #line 239 "..\..\Views\Home\Index.cshtml"
                                               Write(Html.ModelValue(viewModel, column.Name));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                                </a>\r\n                                            </td>\r\n");


            
            #line 241 "..\..\Views\Home\Index.cshtml"
                                            }
                                            else if (column.Name == "PolicyStatusString")
                                            {

            
            #line default
            #line hidden
WriteLiteral("                                            <td");

WriteLiteral(" class=\"sis-checkbox\"");

WriteLiteral(">\r\n");


            
            #line 244 "..\..\Views\Home\Index.cshtml"
                                                 // When Protected has a value and is true, only plain
                                                 // text is written. A null or false value gets a link
                                                 // to the computer command detail instead.
                                                 if (viewModel.Protected.HasValue && viewModel.Protected.Value == true)
                                                {

            
            #line default
            #line hidden

            
            #line 246 "..\..\Views\Home\Index.cshtml"
                                               Write(Html.ModelValue(viewModel, column.Name));

            
            #line default
            #line hidden


            
            #line 247 "..\..\Views\Home\Index.cshtml"
                                                }
                                                else
                                                {

            
            #line default
            #line hidden
WriteLiteral("                                                    <a");

WriteLiteral(" class=\"sis-link\"");

// Points to ComputerCommand/Detail using the key computerId rather than id, plus the current page.
WriteAttribute("href", Tuple.Create(" href=\"", 14027), Tuple.Create("\"", 14133)
, Tuple.Create(Tuple.Create("", 14034), Tuple.Create<System.Object, System.Int32>(Url.Action("Detail", "ComputerCommand", new {
computerId = viewModel.ComputerId , n = currentPage }
)
, 14034), false)
);

WriteLiteral(">\r\n");

WriteLiteral("                                                        ");

            
            #line 249 "..\..\Views\Home\Index.cshtml"
                                                   Write(Html.ModelValue(viewModel, column.Name));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                                    </a>\r\n");


            
            #line 251 "..\..\Views\Home\Index.cshtml"
                                                }

            
            #line default
            #line hidden
WriteLiteral("                                            </td>\r\n");


            
            #line 253 "..\..\Views\Home\Index.cshtml"
                                            }
                                            else if (column.Name == "CommandStatusString")
                                            {

            
            #line default
            #line hidden
WriteLiteral("                                            <td");

WriteLiteral(" class=\"sis-checkbox\"");

WriteLiteral(">\r\n                                                <a");

WriteLiteral(" class=\"sis-link\"");

// The command status is always a link to ComputerCommand/Detail, whatever its value.
WriteAttribute("href", Tuple.Create(" href=\"", 14702), Tuple.Create("\"", 14808)
, Tuple.Create(Tuple.Create("", 14709), Tuple.Create<System.Object, System.Int32>(Url.Action("Detail", "ComputerCommand", new {
computerId = viewModel.ComputerId , n = currentPage }
)
, 14709), false)
);

WriteLiteral(">\r\n");

WriteLiteral("                                                    ");

            
            #line 256 "..\..\Views\Home\Index.cshtml"
                                               Write(Html.ModelValue(viewModel, column.Name));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                                </a>\r\n                                            </td>\r\n");


            
            #line 258 "..\..\Views\Home\Index.cshtml"
                                            }
                                            else if (column.Name == "MonitorCommandStatusString")
                                            {

            
            #line default
            #line hidden
WriteLiteral("                                            <td");

WriteLiteral(" class=\"sis-checkbox\"");

WriteLiteral(">\r\n                                                <a");

WriteLiteral(" class=\"sis-link\"");

// This is the only cell that uses MonitorId. It links to MonitorCommand/Detail under the key
// monitorId.
WriteAttribute("href", Tuple.Create(" href=\"", 15325), Tuple.Create("\"", 15428)
, Tuple.Create(Tuple.Create("", 15332), Tuple.Create<System.Object, System.Int32>(Url.Action("Detail", "MonitorCommand", new {
monitorId = viewModel.MonitorId , n = currentPage }
)
, 15332), false)
);

WriteLiteral(">\r\n");

WriteLiteral("                                                    ");

            
            #line 261 "..\..\Views\Home\Index.cshtml"
                                               Write(Html.ModelValue(viewModel, column.Name));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                                </a>\r\n                                            </td>\r\n");


            
            #line 263 "..\..\Views\Home\Index.cshtml"
                                            }
                                            else
                                            {

            
            #line default
            #line hidden
// Columns with no special case get a plain cell. Clicking it toggles the row's selection in the
// browser.
WriteLiteral("                                            <td>\r\n");

WriteLiteral("                                                ");

            
            #line 266 "..\..\Views\Home\Index.cshtml"
                                           Write(Html.ModelValue(viewModel, column.Name));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                            </td>\r\n");


            
            #line 268 "..\..\Views\Home\Index.cshtml"
                                            }
                                        }

            
            #line default
            #line hidden
WriteLiteral("                                </tr>\r\n");


            
            #line 270 "..\..\Views\Home\Index.cshtml"
                                // Raised after the whole row is written, so every field in one row
                                // shares the same index.
                                toggleNumber++;
                            }

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </table>\r\n                    </div>\r\n\r\n                </div>\r\n            </div>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"navbar-fixed-bottom\"");

// The pager and action toolbar are pinned to the bottom of the viewport. The table area above
// reserves an 85px bottom margin, and this bar has a white background layered over the table.
WriteLiteral(" style=\"padding-left:310px;z-index:2;padding-bottom:10px;background-color:#FFFFFF\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" style=\"margin-top:15px;width:1000px;\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"col-xs-12\"");

WriteLiteral(" style=\"padding-bottom:10px\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"btn-group\"");

WriteLiteral(">\r\n\r\n");


                            
            #line 281 "..\..\Views\Home\Index.cshtml"
                             // A leading "..." button appears only when the current block does not
                             // start at page 1. It jumps to the last page of the previous block.
                             // Example: block 11 to 20 links to page 10.
                             if (startPage > 1)
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <a");

WriteLiteral(" class=\"btn btn-default\"");

WriteAttribute("href", Tuple.Create(" href=\"", 16712), Tuple.Create("\"", 16794)
, Tuple.Create(Tuple.Create("", 16719), Tuple.Create<System.Object, System.Int32>(Url.Action("Index", new {
n = startPage == 1 ? 1 : startPage - 1}
)
, 16719), false)
);

WriteLiteral(">\r\n                                    ...\r\n                                </a>\r\n");


            
            #line 285 "..\..\Views\Home\Index.cshtml"
                            }
                            

            
            #line default
            #line hidden
WriteLiteral("                            ");

            
            #line 286 "..\..\Views\Home\Index.cshtml"
                             // Writes one button per page in the current block. The current page
                             // differs only by inline colours, and both branches link to n = p.
                             for (int p = startPage; p <= endPage; p++)
                            {
                                if (p == currentPage)
                                {

            
            #line default
            #line hidden
WriteLiteral("                                    <a");

WriteLiteral(" class=\"btn btn-default\"");

WriteAttribute("href", Tuple.Create(" href=\"", 17164), Tuple.Create("\"", 17209)
, Tuple.Create(Tuple.Create("", 17171), Tuple.Create<System.Object, System.Int32>(Url.Action("Index", new {
n = p }
)
, 17171), false)
);

WriteLiteral(" style=\"background-color:#036EB8;color:#FFFFFF\"");

WriteLiteral(">");

            
            #line 288 "..\..\Views\Home\Index.cshtml"
                                                                        // Shows the page number as the button text.
                                                                        Write(p);

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n");


            
            #line 289 "..\..\Views\Home\Index.cshtml"
                                }
                                else
                                {

            
            #line default
            #line hidden
WriteLiteral("                                    <a");

WriteLiteral(" class=\"btn btn-default\"");

WriteAttribute("href", Tuple.Create(" href=\"", 17436), Tuple.Create("\"", 17481)
, Tuple.Create(Tuple.Create("", 17443), Tuple.Create<System.Object, System.Int32>(Url.Action("Index", new {
n = p }
)
, 17443), false)
);

WriteLiteral(">");

            
            #line 292 "..\..\Views\Home\Index.cshtml"
                                                                        Write(p);

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n");


            
            #line 293 "..\..\Views\Home\Index.cshtml"
                                }
                            }

            
            #line default
            #line hidden
WriteLiteral("                            ");

            
            #line 294 "..\..\Views\Home\Index.cshtml"
                             // A trailing "..." appears only when pages exist past this block. It
                             // jumps to the first page of the next block. Example: block 1 to 10
                             // out of 25 pages links to page 11.
                             if (endPage < totalPagenationCount)
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <a");

WriteLiteral(" class=\"btn btn-default\"");

WriteAttribute("href", Tuple.Create(" href=\"", 17701), Tuple.Create("\"", 17795)
, Tuple.Create(Tuple.Create("", 17708), Tuple.Create<System.Object, System.Int32>(Url.Action("Index", new {
n = endPage == totalPagenationCount ? totalPagenationCount : endPage + 1 }
)
, 17708), false)
);

WriteLiteral(">\r\n                                    ...\r\n                                </a>\r\n");


            
            #line 298 "..\..\Views\Home\Index.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral("                        </div>\r\n\r\n                        <div");

WriteLiteral(" class=\"btn-group\"");

WriteLiteral(" style=\"margin-left:15px\"");

WriteLiteral(">\r\n                            <a");

// The previous button gets the disabled class on page 1 or when the list is empty.
WriteAttribute("class", Tuple.Create(" class=\"", 18047), Tuple.Create("\"", 18128)
, Tuple.Create(Tuple.Create("", 18055), Tuple.Create("btn", 18055), true)
, Tuple.Create(Tuple.Create(" ", 18058), Tuple.Create("btn-default", 18059), true)
, Tuple.Create(Tuple.Create(" ", 18070), Tuple.Create<System.Object, System.Int32>((currentPage == 1 || totalItemsCount == 0) ? "disabled" : string.Empty
, 18071), false)
);

// The previous target is clamped so it never goes below page 1.
WriteAttribute("href", Tuple.Create(" href=\"", 18129), Tuple.Create("\"", 18215)
, Tuple.Create(Tuple.Create("", 18136), Tuple.Create<System.Object, System.Int32>(Url.Action("Index", new {
n = currentPage == 1 ? 1 : currentPage - 1 }
)
, 18136), false)
);

WriteLiteral(">\r\n                                <span");

WriteLiteral(" class=\"glyphicon glyphicon-menu-left\"");

WriteLiteral("></span>\r\n                            </a>\r\n                            <a");

// The next button gets the disabled class on the last page or when the list is empty.
WriteAttribute("class", Tuple.Create(" class=\"", 18368), Tuple.Create("\"", 18457)
, Tuple.Create(Tuple.Create("", 18376), Tuple.Create("btn", 18376), true)
, Tuple.Create(Tuple.Create(" ", 18379), Tuple.Create("btn-default", 18380), true)
, Tuple.Create(Tuple.Create(" ", 18391), Tuple.Create<System.Object, System.Int32>((currentPage == totalPagenationCount || totalItemsCount == 0) ? "disabled" : string.Empty
, 18392), false)
);

// The next target is clamped to the last page. Example: page 3 of 3 links to 3 again.
WriteAttribute("href", Tuple.Create(" href=\"", 18458), Tuple.Create("\"", 18560)
, Tuple.Create(Tuple.Create("", 18465), Tuple.Create<System.Object, System.Int32>(Url.Action("Index", new {
n = currentPage == totalPagenationCount ? totalPagenationCount : currentPage + 1 }
)
, 18465), false)
);

WriteLiteral(">\r\n                                <span");

WriteLiteral(" class=\"glyphicon glyphicon-menu-right\"");

WriteLiteral("></span>\r\n                            </a>\r\n                        </div>\r\n\r\n                        <span");

WriteLiteral(" style=\"margin-left:15px;margin-right:10px;vertical-align:middle\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

            
            #line 316 "..\..\Views\Home\Index.cshtml"
                       // This label reads startIndex - endIndex / totalItemsCount, as worked out
                       // in the paging setup, for example "21 - 25 / 25".
                       Write(startIndex);

            
            #line default
            #line hidden
WriteLiteral(" - ");

            
            #line 316 "..\..\Views\Home\Index.cshtml"
                                   Write(endIndex);

            
            #line default
            #line hidden
WriteLiteral(" / ");

            
            #line 316 "..\..\Views\Home\Index.cshtml"
                                                   Write(totalItemsCount);

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </span>\r\n\r\n                        <div");

WriteLiteral(" class=\"btn-group dropup\"");

WriteLiteral(">\r\n                            <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-default dropdown-toggle\"");

WriteLiteral(" data-toggle=\"dropdown\"");

WriteLiteral(" aria-haspopup=\"true\"");

WriteLiteral(" aria-expanded=\"false\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

            
            #line 321 "..\..\Views\Home\Index.cshtml"
                           Write(Html.LocalResource("Button_NumberPerPage"));

            
            #line default
            #line hidden
WriteLiteral(" <span");

WriteLiteral(" class=\"caret\"");

WriteLiteral("></span>\r\n                            </button>\r\n                            <ul");

WriteLiteral(" class=\"dropdown-menu\"");

WriteLiteral(">\r\n");


            
            #line 324 "..\..\Views\Home\Index.cshtml"
                                
                                    // The choices for items per page come from AppConst and are
                                    // read by index in the loop below.
                                    var numberPerPageList = AppConst.getNumberPerPageList();
                                

            
            #line default
            #line hidden


            
            #line 326 "..\..\Views\Home\Index.cshtml"
                                 // Writes one menu entry per choice. Each link sends only
                                 // numberPerPage to Index.
                                 for (int cnt = 0; cnt < numberPerPageList.Count(); cnt++)
                                {
                                    // The entry equal to the current page size shows a visible
                                    // check glyph. Other entries keep an invisible glyph of the
                                    // same width so the numbers line up.
                                    if (numberPerPageList[cnt] == numberPerPage)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                                            <li><a");

WriteAttribute("href", Tuple.Create(" href=\"", 19751), Tuple.Create("\"", 19815)
, Tuple.Create(Tuple.Create("", 19758), Tuple.Create<System.Object, System.Int32>(Url.Action("Index", new {
numberPerPage = numberPerPageList[cnt]}
)
, 19758), false)
);

WriteLiteral("><span");

WriteLiteral(" class=\"glyphicon glyphicon-ok\"");

WriteLiteral(" style=\"width:20px\"");

WriteLiteral("></span>");

            
            #line 328 "..\..\Views\Home\Index.cshtml"
                                                                                                                                                             Write(numberPerPageList[cnt]);

            
            #line default
            #line hidden
WriteLiteral("</a></li>\r\n");


            
            #line 329 "..\..\Views\Home\Index.cshtml"
                                    }
                                    else
                                    {

            
            #line default
            #line hidden
WriteLiteral("                                            <li><a");

WriteAttribute("href", Tuple.Create(" href=\"", 20085), Tuple.Create("\"", 20149)
, Tuple.Create(Tuple.Create("", 20092), Tuple.Create<System.Object, System.Int32>(Url.Action("Index", new {
numberPerPage = numberPerPageList[cnt]}
)
, 20092), false)
);

WriteLiteral("><span");

WriteLiteral(" class=\"glyphicon glyphicon-ok invisible\"");

WriteLiteral(" style=\"width:20px\"");

WriteLiteral("></span>");

            
            #line 331 "..\..\Views\Home\Index.cshtml"
                                                                                                                                                                      Write(numberPerPageList[cnt]);

            
            #line default
            #line hidden
WriteLiteral("</a></li>\r\n");


            
            #line 332 "..\..\Views\Home\Index.cshtml"
                                    }
                                }

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </ul>\r\n                        </div>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"col-xs-12\"");

WriteLiteral(">\r\n                        <a");

// Reload is a plain link back to Index at the current page, not a form post, so checkbox changes
// not yet sent are not carried.
WriteAttribute("href", Tuple.Create(" href=\"", 20530), Tuple.Create("\"", 20593)
, Tuple.Create(Tuple.Create("", 20537), Tuple.Create<System.Object, System.Int32>(Url.Action("Index", "Home", new {
n = currentPage }
)
, 20537), false)
);

WriteLiteral(" class=\"btn btn-primary sis-button-with-svg\"");

WriteLiteral(">\r\n                            <svg");

WriteLiteral(" class=\"sis-svg\"");

WriteLiteral(" style=\"width:22px; height: 22px\"");

WriteLiteral(" viewBox=\"0 0 10 10\"");

WriteLiteral(">\r\n                                <path");

WriteLiteral(" d=\"M9.2,4.8c0-1.8-1.1-3.3-2.6-4L6,2.4c0.9,0.4,1.6,1.3,1.6,2.4C7.5,6,6.7,7,5.6,7.3L5.5,6.4L3.6,8.5L5,9v0\r\n                                              c0,0,0,0,0,0l0.9,0.4L5.8,9C7.8,8.6,9.2,6.8,9.2,4.8z M1.7,4.9c0-1.2,0.8-2.2,2-2.5l0.1,0.9l1.9-2.1L3.4,0l0.1,0.7\r\n                                              C1.5,1,0,2.8,0,4.9c0,1.8,1.1,3.3,2.6,4l0.7-1.6C2.3,6.9,1.7,6,1.7,4.9z\"");

WriteLiteral(" />\r\n                            </svg>\r\n");

WriteLiteral("                            ");

            
            #line 337 "..\..\Views\Home\Index.cshtml"
                       // This label comes from the ViewMessage resource class directly instead of
                       // through LocalResource.
                       Write(ViewMessage.Button_Reload);

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </a>\r\n");

WriteLiteral("                        ");

            
            #line 339 "..\..\Views\Home\Index.cshtml"
                   // Select All and Release All are GET links carrying a=true or b=true plus the
                   // current page. They do not submit the form, so checkbox changes made in the
                   // browser are not sent with them.
                   Write(Html.ActionLink(Html.LocalResource("Button_Computer_SelectAll"), "Index", "Home", new { a = true, n = currentPage }, new { @class = "btn btn-primary", title = Html.LocalResource("Button_Computer_SelectAll_Tooltip") }));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                        ");

            
            #line 340 "..\..\Views\Home\Index.cshtml"
                   // Uses the flag b=true instead of a. Only one flag is set per link.
                   Write(Html.ActionLink(Html.LocalResource("Button_Computer_ReleaseAll"), "Index", "Home", new {  b = true, n = currentPage }, new { @class = "btn btn-primary", title = Html.LocalResource("Button_Computer_ReleaseAll_Tooltip") }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                        <input");

// Move is a submit button in the Dispatch form. Its name is the key the receiving action can test
// to decide which operation to run on the checked rows.
WriteLiteral(" name=\"moveButton\"");

WriteLiteral(" type=\"submit\"");

WriteAttribute("value", Tuple.Create(" value=\"", 21934), Tuple.Create("\"", 21985)
, Tuple.Create(Tuple.Create("", 21942), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_Computer_Move")
, 21942), false)
);

WriteLiteral(" class=\"btn btn-primary\"");

WriteAttribute("title", Tuple.Create("\r\n                               title=\"", 22010), Tuple.Create("\"", 22101)
, Tuple.Create(Tuple.Create("", 22050), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_Computer_Move_Tooltip")
, 22050), false)
);

WriteLiteral(" />\r\n\r\n\r\n                        <div");

WriteLiteral(" class=\"btn-group dropup\"");

WriteLiteral(">\r\n                            <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-primary dropdown-toggle\"");

WriteLiteral(" data-toggle=\"dropdown\"");

WriteLiteral(" aria-haspopup=\"true\"");

WriteLiteral(" aria-expanded=\"false\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

            
            #line 350 "..\..\Views\Home\Index.cshtml"
                           Write(Html.LocalResource("Button_Policy"));

            
            #line default
            #line hidden
WriteLiteral(" <span");

WriteLiteral(" class=\"caret\"");

WriteLiteral("></span>\r\n                            </button>\r\n                            <ul");

WriteLiteral(" class=\"dropdown-menu\"");

WriteLiteral(">\r\n                                <li>\r\n                                    <input");

// The Unprotect and Protect entries are submit buttons styled as links inside a dropdown. They
// post to Dispatch like any other toolbar button.
WriteLiteral(" name=\"unprotectButton\"");

WriteLiteral(" type=\"submit\"");

WriteAttribute("value", Tuple.Create(" value=\"", 22635), Tuple.Create("\"", 22691)
, Tuple.Create(Tuple.Create("", 22643), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_Computer_Unprotect")
, 22643), false)
);

WriteLiteral(" class=\"btn-link\"");

WriteAttribute("title", Tuple.Create("\r\n                                           title=\"", 22709), Tuple.Create("\"", 22817)
, Tuple.Create(Tuple.Create("", 22761), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_Computer_Unprotect_Tooltip")
, 22761), false)
);

WriteLiteral(" />\r\n                                </li>\r\n                                <li>\r\n                                    <input");

// The posted key for protecting the checked rows.
WriteLiteral(" name=\"protectButton\"");

WriteLiteral(" type=\"submit\"");

WriteAttribute("value", Tuple.Create(" value=\"", 22977), Tuple.Create("\"", 23031)
, Tuple.Create(Tuple.Create("", 22985), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_Computer_Protect")
, 22985), false)
);

WriteLiteral(" class=\"btn-link\"");

WriteAttribute("title", Tuple.Create("\r\n                                           title=\"", 23049), Tuple.Create("\"", 23155)
, Tuple.Create(Tuple.Create("", 23101), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_Computer_Protect_Tooltip")
, 23101), false)
);

WriteLiteral(" />\r\n                                </li>\r\n                            </ul>\r\n                        </div>\r\n\r\n");


                        
            #line 370 "..\..\Views\Home\Index.cshtml"
                         // The command and asset menus depend on the list mode. Computer mode gets
                         // computer command and computer asset menus, and monitor mode gets the
                         // monitor versions.
                         if (isComputerList)
                        {

            
            #line default
            #line hidden
WriteLiteral("                            <div");

WriteLiteral(" class=\"btn-group dropup\"");

WriteLiteral(">\r\n                                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-primary dropdown-toggle\"");

WriteLiteral(" data-toggle=\"dropdown\"");

WriteLiteral(" aria-haspopup=\"true\"");

WriteLiteral(" aria-expanded=\"false\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

            
            #line 375 "..\..\Views\Home\Index.cshtml"
                               Write(Html.LocalResource("Button_ComputerCommand"));

            
            #line default
            #line hidden
WriteLiteral(" <span");

WriteLiteral(" class=\"caret\"");

WriteLiteral("></span>\r\n                                </button>\r\n                                <ul");

WriteLiteral(" class=\"dropdown-menu\"");

WriteLiteral(">\r\n                                    <li>\r\n                                        <input");

// Send, Retry and Clear for computer commands are three separate submit names, so the receiving
// action can branch on whichever name is present.
WriteLiteral(" name=\"sendComputerCommandButton\"");

WriteLiteral(" type=\"submit\"");

WriteAttribute("value", Tuple.Create(" value=\"", 23915), Tuple.Create("\"", 23973)
, Tuple.Create(Tuple.Create("", 23923), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_ComputerCommand_Send")
, 23923), false)
);

WriteLiteral(" class=\"btn-link\"");

WriteAttribute("title", Tuple.Create("\r\n                                               title=\"", 23991), Tuple.Create("\"", 24105)
, Tuple.Create(Tuple.Create("", 24047), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_ComputerCommand_Send_Tooltip")
, 24047), false)
);

WriteLiteral(" />\r\n                                    </li>\r\n                                    <li>\r\n                                        <input");

// The posted key for retrying computer commands on the checked rows.
WriteLiteral(" name=\"retryComputerCommandButton\"");

WriteLiteral(" type=\"submit\"");

WriteAttribute("value", Tuple.Create(" value=\"", 24290), Tuple.Create("\"", 24349)
, Tuple.Create(Tuple.Create("", 24298), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_ComputerCommand_Retry")
, 24298), false)
);

WriteLiteral(" class=\"btn-link\"");

WriteAttribute("title", Tuple.Create("\r\n                                               title=\"", 24367), Tuple.Create("\"", 24482)
, Tuple.Create(Tuple.Create("", 24423), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_ComputerCommand_Retry_Tooltip")
, 24423), false)
);

WriteLiteral(" />\r\n                                    </li>\r\n                                    <li>\r\n                                        <input");

// The posted key for clearing computer commands on the checked rows.
WriteLiteral(" name=\"clearComputerCommandButton\"");

WriteLiteral(" type=\"submit\"");

WriteAttribute("value", Tuple.Create(" value=\"", 24667), Tuple.Create("\"", 24726)
, Tuple.Create(Tuple.Create("", 24675), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_ComputerCommand_Clear")
, 24675), false)
);

WriteLiteral(" class=\"btn-link\"");

WriteAttribute("title", Tuple.Create("\r\n                                               title=\"", 24744), Tuple.Create("\"", 24859)
, Tuple.Create(Tuple.Create("", 24800), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_ComputerCommand_Clear_Tooltip")
, 24800), false)
);

WriteLiteral(" />\r\n                                    </li>\r\n                                </ul>\r\n                            </div>\r\n");

WriteLiteral("                            <div");

WriteLiteral(" class=\"btn-group dropup\"");

WriteLiteral(">\r\n                                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-primary dropdown-toggle\"");

WriteLiteral(" data-toggle=\"dropdown\"");

WriteLiteral(" aria-haspopup=\"true\"");

WriteLiteral(" aria-expanded=\"false\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

            
            #line 405 "..\..\Views\Home\Index.cshtml"
                               Write(Html.LocalResource("Button_ComputerAsset"));

            
            #line default
            #line hidden
WriteLiteral(" <span");

WriteLiteral(" class=\"caret\"");

WriteLiteral("></span>\r\n                                </button>\r\n                                <ul");

WriteLiteral(" class=\"dropdown-menu\"");

WriteLiteral(">\r\n                                    <li>\r\n                                        <input");

// Editing computers is a form submit, so the checked rows are sent with it.
WriteLiteral(" name=\"editComputerButton\"");

WriteLiteral(" type=\"submit\"");

WriteAttribute("value", Tuple.Create(" value=\"", 25547), Tuple.Create("\"", 25606)
, Tuple.Create(Tuple.Create("", 25555), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_Computer_EditComputer")
, 25555), false)
);

WriteLiteral(" class=\"btn-link\"");

WriteAttribute("title", Tuple.Create("\r\n                                               title=\"", 25624), Tuple.Create("\"", 25739)
, Tuple.Create(Tuple.Create("", 25680), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_Computer_EditComputer_Tooltip")
, 25680), false)
);

WriteLiteral(" />\r\n                                    </li>\r\n                                    <li>\r\n");

WriteLiteral("                                        ");

            
            #line 412 "..\..\Views\Home\Index.cshtml"
                                   // Import is a plain link to Import/ImportComputer carrying only
                                   // the current page. No row selection is sent.
                                   Write(Html.ActionLink(Html.LocalResource("Button_Import_ImportComputer"), "ImportComputer", "Import", new { n = currentPage }, new { @class = "btn-link", title = Html.LocalResource("Button_Import_ImportComputer_Tooltip") }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </li>\r\n                                    <li>\r\n");

WriteLiteral("                                        ");

            
            #line 415 "..\..\Views\Home\Index.cshtml"
                                   // Export reuses Home/Index with extention=xlsx and the current
                                   // page. Index is expected to return a file instead of this page
                                   // when that value is present.
                                   Write(Html.ActionLink(Html.LocalResource("Button_Export_ComputerList"), "Index", "Home", new { extention = "xlsx", n = currentPage }, new { @class = "btn-link", title = Html.LocalResource("Button_Export_ComputerList_Tooltip") }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </li>\r\n                                </ul>\r\n                            </div>\r\n");


                        
            #line 419 "..\..\Views\Home\Index.cshtml"
                        }
                        else
                        {

            
            #line default
            #line hidden
WriteLiteral("                            <div");

WriteLiteral(" class=\"btn-group dropup\"");

WriteLiteral(">\r\n                                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-primary dropdown-toggle\"");

WriteLiteral(" data-toggle=\"dropdown\"");

WriteLiteral(" aria-haspopup=\"true\"");

WriteLiteral(" aria-expanded=\"false\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

            
            #line 422 "..\..\Views\Home\Index.cshtml"
                               Write(Html.LocalResource("Button_MonitorCommand"));

            
            #line default
            #line hidden
WriteLiteral(" <span");

WriteLiteral(" class=\"caret\"");

WriteLiteral("></span>\r\n                                </button>\r\n                                <ul");

WriteLiteral(" class=\"dropdown-menu\"");

WriteLiteral(">\r\n                                    <li>\r\n                                        <input");

// The monitor command entries mirror the computer ones under their own names.
WriteLiteral(" name=\"sendMonitorCommandButton\"");

WriteLiteral(" type=\"submit\"");

WriteAttribute("value", Tuple.Create(" value=\"", 27309), Tuple.Create("\"", 27366)
, Tuple.Create(Tuple.Create("", 27317), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_MonitorCommand_Send")
, 27317), false)
);

WriteLiteral(" class=\"btn-link\"");

WriteAttribute("title", Tuple.Create("\r\n                                               title=\"", 27384), Tuple.Create("\"", 27497)
, Tuple.Create(Tuple.Create("", 27440), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_MonitorCommand_Send_Tooltip")
, 27440), false)
);

WriteLiteral(" />\r\n                                    </li>\r\n                                    <li>\r\n                                        <input");

WriteLiteral(" name=\"retryMonitorCommandButton\"");

WriteLiteral(" type=\"submit\"");

WriteAttribute("value", Tuple.Create(" value=\"", 27681), Tuple.Create("\"", 27739)
, Tuple.Create(Tuple.Create("", 27689), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_MonitorCommand_Retry")
, 27689), false)
);

WriteLiteral(" class=\"btn-link\"");

WriteAttribute("title", Tuple.Create("\r\n                                               title=\"", 27757), Tuple.Create("\"", 27871)
, Tuple.Create(Tuple.Create("", 27813), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_MonitorCommand_Retry_Tooltip")
, 27813), false)
);

WriteLiteral(" />\r\n                                    </li>\r\n                                    <li>\r\n                                        <input");

// The posted key is exactly this string, so whatever reads the post has to look for the same
// spelling.
WriteLiteral(" name=\"clearMointorCommandButton\"");

WriteLiteral(" type=\"submit\"");

WriteAttribute("value", Tuple.Create(" value=\"", 28055), Tuple.Create("\"", 28113)
, Tuple.Create(Tuple.Create("", 28063), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_MonitorCommand_Clear")
, 28063), false)
);

WriteLiteral(" class=\"btn-link\"");

WriteAttribute("title", Tuple.Create("\r\n                                               title=\"", 28131), Tuple.Create("\"", 28245)
, Tuple.Create(Tuple.Create("", 28187), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_MonitorCommand_Clear_Tooltip")
, 28187), false)
);

WriteLiteral(" />\r\n                                    </li>\r\n                                </ul>\r\n                            </div>\r\n");

WriteLiteral("                            <div");

WriteLiteral(" class=\"btn-group dropup\"");

WriteLiteral(">\r\n                                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-primary dropdown-toggle\"");

WriteLiteral(" data-toggle=\"dropdown\"");

WriteLiteral(" aria-haspopup=\"true\"");

WriteLiteral(" aria-expanded=\"false\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

            
            #line 459 "..\..\Views\Home\Index.cshtml"
                               Write(Html.LocalResource("Button_MonitorAsset"));

            
            #line default
            #line hidden
WriteLiteral(" <span");

WriteLiteral(" class=\"caret\"");

WriteLiteral("></span>\r\n                                </button>\r\n                                <ul");

WriteLiteral(" class=\"dropdown-menu\"");

WriteLiteral(">\r\n                                    <li>\r\n                                        <input");

// Editing monitors is a form submit carrying the checked rows, like the computer edit.
WriteLiteral(" name=\"editMonitorButton\"");

WriteLiteral(" type=\"submit\"");

WriteAttribute("value", Tuple.Create(" value=\"", 28931), Tuple.Create("\"", 28988)
, Tuple.Create(Tuple.Create("", 28939), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_Monitor_EditMonitor")
, 28939), false)
);

WriteLiteral(" class=\"btn-link\"");

WriteAttribute("title", Tuple.Create("\r\n                                               title=\"", 29006), Tuple.Create("\"", 29119)
, Tuple.Create(Tuple.Create("", 29062), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_Monitor_EditMonitor_Tooltip")
, 29062), false)
);

WriteLiteral(" />\r\n                                    </li>\r\n                                    <li>\r\n");

WriteLiteral("                                        ");

            
            #line 466 "..\..\Views\Home\Index.cshtml"
                                   // Import/ImportMonitor is reached by a plain link carrying only
                                   // the current page.
                                   Write(Html.ActionLink(Html.LocalResource("Button_Import_ImportMonitor"), "ImportMonitor", "Import", new { n = currentPage }, new { @class = "btn-link", title = Html.LocalResource("Button_Import_ImportMonitor_Tooltip") }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </li>\r\n                                    <li>\r\n");

WriteLiteral("                                        ");

            
            #line 469 "..\..\Views\Home\Index.cshtml"
                                   // The monitor export uses the same Index and extention=xlsx
                                   // route as the computer export. The list mode decides what gets
                                   // exported.
                                   Write(Html.ActionLink(Html.LocalResource("Button_Export_MonitorList"), "Index", "Home", new { extention = "xlsx", n = currentPage }, new { @class = "btn-link", title = Html.LocalResource("Button_Export_MonitorList_Tooltip") }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </li>\r\n                                </ul>\r\n                            </div>\r\n");


                        
            #line 473 "..\..\Views\Home\Index.cshtml"
                        }

            
            #line default
            #line hidden
WriteLiteral("\r\n                        <input");

// The Delete button is written in both list modes and posts the checked rows to Dispatch under the
// name deleteButton.
WriteLiteral(" name=\"deleteButton\"");

WriteLiteral(" type=\"submit\"");

WriteAttribute("value", Tuple.Create(" value=\"", 30125), Tuple.Create("\"", 30178)
, Tuple.Create(Tuple.Create("", 30133), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_Computer_Delete")
, 30133), false)
);

WriteLiteral(" class=\"btn btn-info\"");

WriteAttribute("title", Tuple.Create("\r\n                               title=\"", 30200), Tuple.Create("\"", 30293)
, Tuple.Create(Tuple.Create("", 30240), Tuple.Create<System.Object, System.Int32>(Html.LocalResource("Button_Computer_Delete_Tooltip")
, 30240), false)
);

WriteLiteral(" />\r\n\r\n\r\n                    </div>\r\n                </div>\r\n            </d" +
"iv>\r\n");

            
            #line 481 "..\..\Views\Home\Index.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("    </div>\r\n\r\n\r\n\r\n\r\n</div>\r\n\r\n\r\n");


            
            #line 489 "..\..\Views\Home\Index.cshtml"
// The Scripts section content is written wherever the layout renders that section. It relies on
// jQuery being loaded before this script runs.
DefineSection("Scripts", () => {

            
            #line default
            #line hidden
// Clicking a checkbox adds or removes the row's info class to match its checked state. Clicking
// any cell without sis-checkbox flips that row's checkbox and class directly, because setting the
// prop from script does not fire the checkbox's own click handler. Cells with sis-checkbox (the
// checkbox cell and the link cells) are skipped so their own clicks do not toggle the row.
// Handlers are bound once, to the elements present when the script runs.
WriteLiteral("\r\n\r\n    <script>\r\n        $('input:checkbox').click(function () {\r\n            if ($(this).prop('checked')) {\r\n                $(this).closest('tr').addClass('info');\r\n            } else {\r\n                $(this).closest('tr').removeClass('info');\r\n            };\r\n        });\r\n\r\n        $('td').click(function () {\r\n\r\n            if ($(this).hasClass('sis-checkbox') == false) {\r\n                var $cbox = $(this).parent('tr').children('td').children('input[type=checkbox]');\r\n                if ($cbox.prop('checked')) {\r\n                    $cbox.prop('checked', '');\r\n                    $(this).parent('tr').removeClass('info');\r\n                }\r\n                else if ($cbox.prop('checked') == false) {\r\n                    $cbox.prop('checked', 'checked');\r\n                    $(this).parent('tr').addClass('info');\r\n                }\r\n            }\r\n        });\r\n\r\n    </script>\r\n");


            
            #line default
            #line hidden
});

        }
    }
}
#pragma warning restore 1591
