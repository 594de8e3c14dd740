namespace ASP {
    #line 1 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
    using System;
    
    #line default
    #line hidden
    
    #line 2 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
    using System.Collections.Generic;
    
    #line default
    #line hidden
    
    #line 3 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
    using System.Linq;
    
    #line default
    #line hidden
    
    #line 4 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
    
    #line default
    #line hidden
    
    #line 5 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    
    #line 6 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
    using System.Web.Mvc.Ajax;
    
    #line default
    #line hidden
    
    #line 7 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
    using System.Web.Mvc.Html;
    
    #line default
    #line hidden
    using System.Web.Routing;
    
    #line 8 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
    using ScreenInStyleServer;
    
    #line default
    #line hidden
    
    #line 9 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
    using ScreenInStyleServer.Extensions;
    
    #line default
    #line hidden
    
    #line 10 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
    using ScreenInStyleServer.Models;
    
    #line default
    #line hidden
    using System.Web.WebPages.Html;
    
    #line 12 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
    using Resources;
    
    #line default
    #line hidden
    
    #line 11 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
    using resources=Resources;
    
    #line default
    #line hidden
    using System.Web.WebPages;
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Razor", "3.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Column/EditColumn.cshtml")]
    public partial class _Page_Views_Column_EditColumn_cshtml : System.Web.Mvc.WebViewPage<dynamic> {
        
        #line hidden
        public _Page_Views_Column_EditColumn_cshtml() {
        }
        
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        public override void Execute() {
            
WriteLiteral("\r\n");

WriteLiteral("\r\n");

            
            #line 10 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
     IEnumerable<ColumnViewModel> columnList = ViewBag.ColumnList;
    IEnumerable<ColumnViewModel> hiddenColumnList = ViewBag.HiddenColumnList;
    string selectedHiddenColumn = ViewBag.SelectedHiddenColumn;
    string selectedShownColumn = ViewBag.SelectedShownColumn;


            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<div");

WriteLiteral(" class=\"container\"");

WriteLiteral(">\r\n");

            
            #line 17 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
    using (Html.BeginForm("EditColumn", "Column"))
    {
        
            
            #line default
            #line hidden
            
            #line 19 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
   Write(Html.AntiForgeryToken());

            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteLiteral(" class=\"panel panel-info sis-panel-large\"");

WriteLiteral(">\r\n\r\n            <div");

WriteLiteral(" class=\"panel-heading\"");

WriteLiteral(">\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" class=\"panel-body row form-horizontal\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 25 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
           Write(Html.ValidationSummary(true, "", new { @class = "alert alert-danger col-xs-12", role = "alert" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n                <div");

WriteLiteral(" class=\"col-xs-12\"");

WriteLiteral(">\r\n                    <div>\r\n                        <div>\r\n                            <div");

WriteLiteral(" class=\"col-xs-12\"");

WriteLiteral(">\r\n                                <p");

WriteLiteral(" class=\"text-info\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

            
            #line 30 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                               Write(Html.LocalResource("PageExplanation"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                </p>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"col-xs-4 text-center\"");

WriteLiteral(">\r\n                                <p>\r\n");

WriteLiteral("                                    ");

            
            #line 34 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                               Write(Html.LocalResource("HiddenItem"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                </p>\r\n                                <select");

WriteLiteral(" class=\"form-control\"");

WriteLiteral(" name=\"selectedHiddenColumn\"");

WriteLiteral(" size=\"32\"");

WriteLiteral(" style=\"margin-top:10px\"");

WriteLiteral(">\r\n");

            
            #line 36 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                                    
                                    
            
            #line default
            #line hidden
            
            #line 37 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                                     foreach (var item in hiddenColumnList)
                                    {
                                        

            
            #line default
            #line hidden
WriteLiteral("                                        <option");

WriteAttribute("value", Tuple.Create(" value=\"", 1651), Tuple.Create("\"", 1666)
, Tuple.Create(Tuple.Create("", 1659), Tuple.Create<System.Object, System.Int32>(item.Name
, 1659), false)
);

WriteLiteral(" ");

            
            #line 38 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                                                Write(item.Name == selectedHiddenColumn ? "selected" : "");

            
            #line default
            #line hidden
WriteLiteral("\r\n                                                title=\"");

            
            #line 39 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                                                  Write(Html.CombinedDataResource(String.Format("{0}_Info", item.Name)));

            
            #line default
            #line hidden
WriteLiteral("\">\r\n");

WriteLiteral("                                            ");

            
            #line 40 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                                       Write(item.DisplayName);

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                                            ");

            
            #line 41 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                                       Write(item.Name == "MonitorCount" || item.Name == "UsbConnectedMonitorCount" ? "**" : "");

            
            #line default
            #line hidden
            
            #line 41 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                                                                                                                  Write(item.IsMonitorColumn ? "*" : "");

            
            #line default
            #line hidden
            
            #line 41 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                                                                                                                                             Write(AppConst.getAssetItemList().Contains(item.Name) ? Html.Raw("&dagger;") : Html.Raw(""));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                        </option>\r\n");

            
            #line 43 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                                    }

            
            #line default
            #line hidden
WriteLiteral("                                </select>\r\n                            </div>\r\n");

WriteLiteral("                            ");

WriteLiteral("<div");

WriteLiteral(" class=\"col-xs-2  text-center\"");

WriteLiteral(">\r\n                                ");

WriteLiteral("<button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" name=\"buttonSubmit\"");

WriteLiteral(" value=\"add\"");

WriteLiteral(" class=\"btn btn-primary sis-button-with-svg-reverse\"");

WriteLiteral(" style=\"margin-top:250px;margin-bottom:10px\"");

WriteLiteral(">                                    \r\n");

WriteLiteral("                                    ");

            
            #line 49 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                               Write(Html.LocalResource("Button_Add"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    <svg");

WriteLiteral(" class=\"sis-svg\"");

WriteLiteral(" style=\"width:20px; height: 20px; transform: scale(-1, 1)\"");

WriteLiteral(" viewBox=\"0 0 10 17\"");

WriteLiteral(">\r\n                                        <polygon");

WriteLiteral(" points=\"9.1,0.9 8.2,0 0,8.2 0.9,9.1 0.9,9.1 8.2,16.4 9.1,15.4 1.9,8.2 \t\t\"");

WriteLiteral(" />\r\n                                    </svg>\r\n                                </button>\r\n\r\n                                ");

WriteLiteral("<button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" name=\"buttonSubmit\"");

WriteLiteral(" value=\"remove\"");

WriteLiteral(" class=\"btn btn-info sis-button-with-svg\"");

WriteLiteral(">\r\n                                    <svg");

WriteLiteral(" class=\"sis-svg\"");

WriteLiteral(" style=\"width:20px; height:20px;\"");

WriteLiteral(" viewBox=\"0 0 10 17\"");

WriteLiteral(">\r\n                                        <polygon");

WriteLiteral(" points=\"9.1,0.9 8.2,0 0,8.2 0.9,9.1 0.9,9.1 8.2,16.4 9.1,15.4 1.9,8.2 \t\t\"");

WriteLiteral(" />\r\n                                    </svg>                                                                        \r\n");

WriteLiteral("                                    ");

            
            #line 58 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                               Write(Html.LocalResource("Button_Remove"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                ");

WriteLiteral("</button>");

WriteLiteral("\r\n\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"col-xs-4 text-center\"");

WriteLiteral(">\r\n                                <p>\r\n");

WriteLiteral("                                    ");

            
            #line 64 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                               Write(Html.LocalResource("ShownItem"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                </p>\r\n                                <select");

WriteLiteral(" class=\"form-control\"");

WriteLiteral(" name=\"selectedShownColumn\"");

WriteLiteral(" size=\"32\"");

WriteLiteral(" style=\"margin-top:10px\"");

WriteLiteral(">\r\n");

            
            #line 66 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                                    
                                    
            
            #line default
            #line hidden
            
            #line 67 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                                     foreach (var item in columnList)
                                    {
                                        

            
            #line default
            #line hidden
WriteLiteral("                                        <option");

WriteAttribute("value", Tuple.Create(" value=\"", 4132), Tuple.Create("\"", 4147)
, Tuple.Create(Tuple.Create("", 4140), Tuple.Create<System.Object, System.Int32>(item.Name
, 4140), false)
);

WriteLiteral(" ");

            
            #line 68 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                                                Write((item.Name == selectedShownColumn) ? "selected" : "");

            
            #line default
            #line hidden
WriteLiteral("\r\n                                                title=\"");

            
            #line 69 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                                                  Write(Html.CombinedDataResource(String.Format("{0}_Info", item.Name)));

            
            #line default
            #line hidden
WriteLiteral("\">\r\n");

WriteLiteral("                                            ");

            
            #line 70 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                                       Write(item.DisplayName);

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                                            ");

            
            #line 71 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                                       Write(item.Name == "MonitorCount" || item.Name == "UsbConnectedMonitorCount" ? "**" : "");

            
            #line default
            #line hidden
            
            #line 71 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                                                                                                                  Write(item.IsMonitorColumn ? "*" : "");

            
            #line default
            #line hidden
            
            #line 71 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                                                                                                                                             Write(AppConst.getAssetItemList().Contains(item.Name) ? Html.Raw("&dagger;") : Html.Raw(""));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                        </option>\r\n");

            
            #line 73 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                                    }

            
            #line default
            #line hidden
WriteLiteral("                                </select>\r\n                            </div>\r\n");

WriteLiteral("                            ");

WriteLiteral("<div");

WriteLiteral(" class=\"col-xs-2  text-center\"");

WriteLiteral(">\r\n                                \r\n                                ");

WriteLiteral("<button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" name=\"buttonSubmit\"");

WriteLiteral(" value=\"top\"");

WriteLiteral(" class=\"btn btn-primary sis-button-with-svg\"");

WriteLiteral(" style=\"margin-top:204px;margin-bottom:10px;\"");

WriteLiteral(">\r\n                                    <svg");

WriteLiteral(" class=\"sis-svg\"");

WriteLiteral(" style=\"width:20px; height: 20px;\"");

WriteLiteral(" viewBox=\"0 0 17 14\"");

WriteLiteral(">\r\n                                        <polygon");

WriteLiteral(" points=\"16.4,10.4 9.1,3.1 8.2,2.2 7.2,3.1 7.2,3.1 0,10.4 0.9,11.3 8.2,4.1 15.4,11.3 \t\t\"");

WriteLiteral(" />\r\n                                        <rect");

WriteLiteral(" x=\"0\"");

WriteLiteral(" y=\"0\"");

WriteLiteral(" width=\"16.4\"");

WriteLiteral(" height=\"1.3\"");

WriteLiteral(" />\r\n                                    </svg>       \r\n");

WriteLiteral("                                    ");

            
            #line 88 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                               Write(Html.LocalResource("Button_Top"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                ");

WriteLiteral("</button>");

WriteLiteral("\r\n                                \r\n                                ");

WriteLiteral("<button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" name=\"buttonSubmit\"");

WriteLiteral(" value=\"up\"");

WriteLiteral(" class=\"btn btn-primary sis-button-with-svg\"");

WriteLiteral(" style=\"margin-bottom:10px\"");

WriteLiteral(">\r\n                                    <svg");

WriteLiteral(" class=\"sis-svg\"");

WriteLiteral(" style=\"width:20px; height: 20px;\"");

WriteLiteral(" viewBox=\"0 0 17 14\"");

WriteLiteral(">\r\n                                        <polygon");

WriteLiteral(" points=\"16.4,10.4 9.1,3.1 8.2,2.2 7.2,3.1 7.2,3.1 0,10.4 0.9,11.3 8.2,4.1 15.4,11.3 \t\t\"");

WriteLiteral(" />\r\n                                    </svg>                                       \r\n");

WriteLiteral("                                    ");

            
            #line 95 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                               Write(Html.LocalResource("Button_Up"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                ");

WriteLiteral("</button>");

WriteLiteral("\r\n                                \r\n                                ");

WriteLiteral("<button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" name=\"buttonSubmit\"");

WriteLiteral(" value=\"down\"");

WriteLiteral(" class=\"btn btn-primary sis-button-with-svg\"");

WriteLiteral(" style=\"margin-bottom:10px\"");

WriteLiteral(">\r\n                                    <svg");

WriteLiteral(" class=\"sis-svg\"");

WriteLiteral(" style=\"width:20px; height: 20px; transform: scale(1, -1);\"");

WriteLiteral(" viewBox=\"0 0 17 14\"");

WriteLiteral(">\r\n                                        <polygon");

WriteLiteral(" points=\"16.4,10.4 9.1,3.1 8.2,2.2 7.2,3.1 7.2,3.1 0,10.4 0.9,11.3 8.2,4.1 15.4,11.3 \t\t\"");

WriteLiteral(" />\r\n                                    </svg>              \r\n");

WriteLiteral("                                    ");

            
            #line 102 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                               Write(Html.LocalResource("Button_Down"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                ");

WriteLiteral("</button>");

WriteLiteral("\r\n                                \r\n                                ");

WriteLiteral("<button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" name=\"buttonSubmit\"");

WriteLiteral(" value=\"bottom\"");

WriteLiteral(" class=\"btn btn-primary sis-button-with-svg\"");

WriteLiteral(">\r\n                                    <svg");

WriteLiteral(" class=\"sis-svg\"");

WriteLiteral(" style=\"width:20px; height: 20px; transform: scale(1, -1);\"");

WriteLiteral(" viewBox=\"0 0 17 14\"");

WriteLiteral(">\r\n                                        <polygon");

WriteLiteral(" points=\"16.4,10.4 9.1,3.1 8.2,2.2 7.2,3.1 7.2,3.1 0,10.4 0.9,11.3 8.2,4.1 15.4,11.3 \t\t\"");

WriteLiteral(" />\r\n                                        <rect");

WriteLiteral(" x=\"0\"");

WriteLiteral(" y=\"0\"");

WriteLiteral(" width=\"16.4\"");

WriteLiteral(" height=\"1.3\"");

WriteLiteral(" />\r\n                                    </svg>                                 \r\n");

WriteLiteral("                                    ");

            
            #line 110 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                               Write(Html.LocalResource("Button_Bottom"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                ");

WriteLiteral("</button>");

WriteLiteral("\r\n                                \r\n                                ");

WriteLiteral("<button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" name=\"buttonSubmit\"");

WriteLiteral(" value=\"reset\"");

WriteLiteral(" class=\"btn btn-info sis-margin-top-30  sis-button-with-svg\"");

WriteLiteral(">\r\n                                    <svg");

WriteLiteral(" class=\"sis-svg\"");

WriteLiteral(" style=\"width:22px; height: 22px;\"");

WriteLiteral(" viewBox=\"0 0 10 10\"");

WriteLiteral(">\r\n                                        <path");

WriteLiteral(" d=\"M9.2,4.8c0-1.8-1.1-3.3-2.6-4L6,2.4c0.9,0.4,1.6,1.3,1.6,2.4C7.5,6,6.7,7,5.6,7.3L5.5,6.4L3.6,8.5L5,9v0\r\n                                              c0,0,0,0,0,0l0.9,0.4L5.8,9C7.8,8.6,9.2,6.8,9.2,4.8z M1.7,4.9c0-1.2,0.8-2.2,2-2.5l0.1,0.9l1.9-2.1L3.4,0l0.1,0.7\r\n                                              C1.5,1,0,2.8,0,4.9c0,1.8,1.1,3.3,2.6,4l0.7-1.6C2.3,6.9,1.7,6,1.7,4.9z\"");

WriteLiteral(" />\r\n                                    </svg>                                    \r\n");

WriteLiteral("                                    ");

            
            #line 118 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                               Write(ViewMessage.Button_Reset);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                ");

WriteLiteral("</button>");

WriteLiteral("\r\n\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"text-info col-xs-12 sis-margin-top-20\"");

WriteLiteral(">\r\n                                <p");

WriteLiteral(" id=\"memo\"");

WriteLiteral(">\r\n                                </p>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"text-warning col-xs-12\"");

WriteLiteral(">\r\n                                <p>\r\n                                    <div");

WriteLiteral(" style=\"float:left; width:30px;\"");

WriteLiteral(">&nbsp;*</div>");

            
            #line 124 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                                                        Write(Html.LocalResource("ItemInfo_Monitor"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                </p>\r\n                                <p>\r\n                                    <div");

WriteLiteral(" style=\"float:left; width:30px;\"");

WriteLiteral(">&nbsp;**</div>");

            
            #line 127 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                                                          Write(Html.LocalResource("ItemInfo_Computer"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                </p>                                \r\n                                <p>\r\n                                    <div");

WriteLiteral(" style=\"float:left; width:30px;\"");

WriteLiteral(">&dagger;</div>");

            
            #line 130 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
                                                        Write(Html.LocalResource("ItemInfo_Asset"));

            
            #line default
            #line hidden
WriteLiteral(" \r\n                                </p>   \r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"panel-footer\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 138 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
           Write(Html.ActionLink(ViewMessage.Button_Cancel, "Index", "Home", null, new { @class = "" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                <input");

WriteLiteral(" type=\"submit\"");

WriteAttribute("value", Tuple.Create(" value=\"", 9790), Tuple.Create("\"", 9830)
            
            #line 139 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
, Tuple.Create(Tuple.Create("", 9798), Tuple.Create<System.Object, System.Int32>(Resources.ViewMessage.Button_Ok
            
            #line default
            #line hidden
, 9798), false)
);

WriteLiteral(" class=\"btn btn-primary\"");

WriteLiteral(" />\r\n            </div>\r\n        </div>\r\n");

            
            #line 143 ".\TMP\VIEWS\COLUMN\EDITCOLUMN.CSHTML"
    }
    

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n\r\n");

DefineSection("Scripts", () => {

WriteLiteral(@"
    <script>
        $(function () {
            if ($('[name=selectedHiddenColumn] option:selected').val() != null) {
                $('[name=selectedHiddenColumn]').click();
            }
            if ($('[name=selectedShownColumn] option:selected').val() != null) {
                $('[name=selectedShownColumn]').click();
            }
        });
        $('[name=selectedHiddenColumn]').click(function () {
            $('[name=selectedShownColumn]').children('option').prop('selected', false);
            $('#memo').text($(this).children('option:selected').attr('title'));            
        });
        $('[name=selectedShownColumn]').click(function () {
            $('[name=selectedHiddenColumn]').children('option').prop('selected', false);
            $('#memo').text($(this).children('option:selected').attr('title'));            
        });
    </script>
");


}
            );

        }
    }
}
#pragma warning restore 1591
