/*
 * Serves a paged, searchable and sortable list of either computers or monitors for the signed-in
 * user's group, and can return the same list as an Excel workbook. StoreUserInfo has to run before
 * Index: it clears the session and stores the group id, group interval and default folder id,
 * which Index reads back with plain casts. Index settles the folder, list kind, columns, keywords,
 * row selection, sort and page. Each comes from the request and falls back to session or TempData,
 * and the result is written back to session and ViewBag. Rows come from an Entity Framework query
 * that GetCombinedList projects into CombinedDataViewModel. Column settings are cached in session
 * after first being read from the user's stored JSON configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Web.Mvc;
using ScreenInStyleServer.Models;
using ScreenInStyleServer.Extensions;
using CsvHelper;
using CsvHelper.Excel;
using ClosedXML.Excel;
using Microsoft.AspNet.Identity;
using Microsoft.AspNet.Identity.EntityFramework;
using log4net;

namespace ScreenInStyleServer.Controllers
{
    /// <summary>
    /// Every action needs an authenticated user, which User.Identity.GetUserId relies on in
    /// getGroupInfo and GetColumns.
    /// </summary>
    [Authorize]
    public class HomeController : Controller
    {
        /// <summary>
        /// One context per controller instance, shared by getGroupInfo, Index and GetCombinedList;
        /// the query GetCombinedList returns is bound to this context.
        /// </summary>
        private ScreenInStyleDatabaseEntities db = new ScreenInStyleDatabaseEntities();
        /// <summary>
        /// Used only for SQL tracing, under the logger name "App_2".
        /// </summary>
        private ILog loggerSql;

        public HomeController()
        {
            loggerSql = LogManager.GetLogger("App_2");
            // The hook is attached only when debug logging is on for that logger, so with it off
            // no SQL text is built or written.
            if (loggerSql.IsDebugEnabled)
            {
                // Each piece of SQL text that Entity Framework emits through Database.Log is
                // written at debug level.
                db.Database.Log = sql => { loggerSql.Debug(sql); };
            }
        }

        /// <summary>
        /// A key whose stored value is null counts as absent, the same as a missing key.
        /// </summary>
        private bool SessionContainsKey(string key)
        {
            if (Session[key] != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills the session for the signed-in user, then sends the browser to Index, which depends
        /// on those session values.
        /// </summary>
        public ActionResult StoreUserInfo()
        {
            getGroupInfo();

            return RedirectToAction("Index", "Home");
        }

        private void getGroupInfo()
        {
            // Clearing everything also drops cached columns, keywords, sort, paging and folder
            // choice, so the next Index starts from defaults and reloads column settings from the
            // user record.
            Session.RemoveAll();

            using UserManager<ApplicationUser> manager = new UserManager<ApplicationUser>(new UserStore<ApplicationUser>(new ApplicationDbContext()));
            // If no user matches the current id, this returns null and the next line throws.
            var user = manager.FindById(User.Identity.GetUserId());

            Session["groupId"] = user.GroupId;

            // Single throws when no group or more than one group has this id.
            Group group = db.Groups
            .Where(g => g.Id == user.GroupId)
            .Single();

            // Index unboxes this value as short, so Interval must be stored as a short or that
            // cast throws.
            Session["groupInterval"] = group.Interval;

            // set default folder
            var folder = db.Folders
            .Where(f => f.GroupId == user.GroupId && f.DefaultFolder == true)
            .Single();

            // The Single above needs exactly one default folder per group; zero or several throw
            // before this is stored.
            Session["defaultFolderId"] = folder.Id;
        }

        /// <summary>
        /// Most parameters have a short or different bound name through the Bind prefixes, for
        /// example the page arrives as "n", select-all as "a" and release-all as "b". A null
        /// parameter means "keep the session value", and the export branch returns a file instead
        /// of the view.
        /// </summary>
        [CheckSessionFilter]
        [OutputCache(CacheProfile = "CacheDisabled")]
        public ActionResult Index(
            [Bind(Prefix = "selectedFolderId")] int? folderId,
            [Bind(Prefix = "isComputerList")] bool? computerList,
            List<KeywordViewModel> keywords,
            String clearButton,
            [Bind(Prefix = "a")] bool? selectAll,
            [Bind(Prefix = "b")] bool? releaseAll,
            [Bind(Prefix = "extention")] string exportAll,
            bool? selectedRowsEnabled,
            [Bind(Prefix = "n")] int? page,
            int? numberPerPage,
            string sortColumn
        )
        {
            // To display new value, this code is necessary.
            ModelState.Clear();

            // determine folderId
            var groupId = (int)Session["groupId"];
            // Both session casts throw if StoreUserInfo has not run in this session, because
            // unboxing null to int fails.
            var defaultFolderId = (int)Session["defaultFolderId"];
            List<Folder> foldersList = db.Folders
            .Where(f => f.GroupId == groupId)
            .ToList();
            // Takes the requested folder, the previous choice from session, the group's folders
            // and the default. Storing the result lets a later request without a folder id keep
            // the same folder.
            var selectedFolderId = HomeControllerUtil.DetermineSelectedFolderId(folderId, (int?)Session["selectedFolderId"], foldersList, defaultFolderId);
            Session["selectedFolderId"] = selectedFolderId;
            ViewBag.selectedFolderId = selectedFolderId;

            // prepare Folders data
            ViewBag.folders = foldersList.OrderByDescending(f => f.DefaultFolder).ThenBy(f => f.Name, StringComparer.OrdinalIgnoreCase);

            // Same pattern as the folder: the request value wins, otherwise the session value is
            // used, and the result is stored for the next request.
            var isComputerList = HomeControllerUtil.DetermineIsComputerList(computerList, (bool?)Session["isComputerList"]);
            Session["isComputerList"] = isComputerList;
            ViewBag.isComputerList = isComputerList;

            // Only shown columns come back; for the computer list, monitor columns are already
            // removed.
            var columns = GetColumns(isComputerList);

            // In case that it is monitor list and specified two columns are not excluded from columns.
            if (!isComputerList)
            {
                // The monitor list has one row per monitor, so the two per-computer count columns
                // are dropped. The probe object carries only a Name, and ColumnComparer decides
                // the match.
                if (columns.Where(c => c.Name == "MonitorCount").Count() > 0)
                {
                    columns = columns.Except(new List<ColumnViewModel>() { new ColumnViewModel() { Name = "MonitorCount" } }, new ColumnComparer());
                }
                if (columns.Where(c => c.Name == "UsbConnectedMonitorCount").Count() > 0)
                {
                    columns = columns.Except(new List<ColumnViewModel>() { new ColumnViewModel() { Name = "UsbConnectedMonitorCount" } }, new ColumnComparer());
                }
            }
            ViewBag.columns = columns;

            // prepare search data
            var groupInterval = (short)Session["groupInterval"];
            // Still an unexecuted query here; the selection, search and sort steps below are
            // applied on top of it.
            var combinedList = GetCombinedList(isComputerList, groupId, groupInterval, selectedFolderId);

            // Must run after the columns are final, because keywords for columns that are not
            // displayed are removed.
            keywords = ChangeKeywordFields(keywords, clearButton, columns);
            Session["keywords"] = keywords;
            ViewBag.keywords = keywords;

            // select all computers
            if (selectAll != null && selectAll == true)
            {
                // Removing the stored selection keeps an older row selection from being applied on
                // a later request.
                combinedList = ListExtensionMethod.SelectOrReleaseAllComputers(combinedList, true);
                TempData.Remove("selectedRows");
            }
            // release all computers
            else if (releaseAll != null && releaseAll == true)
            {
                combinedList = ListExtensionMethod.SelectOrReleaseAllComputers(combinedList, false);
                TempData.Remove("selectedRows");
            }
            // select or release computers/monitors specified in TempData["selectedRows"]
            else
            {
                // Rows chosen on a previous request are passed through TempData and applied only
                // when the request sets selectedRowsEnabled to true; otherwise the list stays as
                // queried.
                var selectedRows = (IEnumerable<SelectedRowViewModel>)TempData["selectedRows"];
                if (selectedRows != null && selectedRowsEnabled != null && selectedRowsEnabled == true)
                {
                    if (isComputerList)
                    {
                        combinedList = ListExtensionMethod.SelectSpecifiedComputers(combinedList, selectedRows);
                    }
                    else
                    {
                        combinedList = ListExtensionMethod.SelectSpecifiedMonitors(combinedList, selectedRows);
                    }
                }
            }

            // Filtering runs after selection, so any selection flags that were set stay on the
            // rows the search keeps.
            combinedList = ListExtensionMethod.SearchList(combinedList, keywords);

            // prepare sorting data
            string sortKey;
            bool sortAscending;
            // A sortColumn from the request is checked against the displayed columns; when it is
            // missing, the previous key and direction come from session.
            HomeControllerUtil.DetermineSortKeyAndOrder(sortColumn, columns.ToList(), (string)Session["sortKey"], (bool?)Session["sortAscending"], out sortKey, out sortAscending);
            Session["sortKey"] = sortKey;
            Session["sortAscending"] = sortAscending;
            ViewBag.sortColumn = sortKey;
            ViewBag.sortAscending = sortAscending;
            // Sorting runs after the search, so only the matching rows are ordered.
            combinedList = ListExtensionMethod.SortList(combinedList, sortKey, sortAscending);


            // prepare data for paging
            var currentNumberPerPage = HomeControllerUtil.DetermineNumberPerPage(numberPerPage, (int?)Session["numberPerPage"]);
            // The page size is kept in session so paging links that leave it out keep the same
            // size.
            Session["numberPerPage"] = currentNumberPerPage;

            // The page number comes from the request, with selectedRowsEnabled and the page stored
            // in TempData as further inputs.
            var currentPage = HomeControllerUtil.DeterminePage(page, selectedRowsEnabled, (int?)TempData["page"]);

            ViewBag.currentNumberPerPage = currentNumberPerPage;
            ViewBag.currentPage = currentPage;
            ViewBag.CombinedList = combinedList;

            // export search results to the specified format.
            if (exportAll != null)
            {
                // Only "xlsx" builds a file; for any other extension value this stays null, and
                // MVC turns a null result into an empty response.
                FileStreamResult fileStreamResult = null;
                if (exportAll == "xlsx")
                {
                    using (var memoryStream = new MemoryStream())
                    {
                        // Event tracking is turned off because the workbook is only written once
                        // and saved.
                        using var wb = new XLWorkbook(XLEventTracking.Disabled);
                        // CsvHelper writes records through the Excel serializer into the workbook
                        // instead of into text.
                        using (var csvWriter = new CsvWriter(new ExcelSerializer(wb)))
                        {
                            csvWriter.Configuration.QuoteNoFields = true;
                            if (isComputerList)
                            {
                                // The class map picks which CombinedDataViewModel properties
                                // become columns, with one map for computers and one for monitors.
                                csvWriter.Configuration.RegisterClassMap<CombinedDataViewModelCsvMapperForComputerList>();
                            }
                            else
                            {
                                csvWriter.Configuration.RegisterClassMap<CombinedDataViewModelCsvMapperForMonitorList>();
                            }
                            // The header row is written on its own, and NextRecord ends it before
                            // the data rows.
                            csvWriter.WriteHeader<CombinedDataViewModel>();
                            csvWriter.NextRecord();
                            // Enumerating combinedList here runs the database query with the
                            // search and sort already applied.
                            csvWriter.WriteRecords(combinedList);
                        }

                        // Saving happens after the CsvWriter block has been disposed, so every
                        // record has been passed to the workbook first.
                        wb.SaveAs(memoryStream, false);
                        memoryStream.Flush();
                        memoryStream.Position = 0;
                        // ToArray copies the whole buffer whatever the current position is.
                        byte[] fileData = memoryStream.ToArray();

                        var excelFilename = isComputerList ? "ComputerList.xlsx" : "MonitorList.xlsx";
                        // A new stream is built over the copied bytes because memoryStream is
                        // disposed when its using block ends, while the FileStreamResult reads its
                        // stream after the action returns.
                        fileStreamResult = File(new MemoryStream(fileData, 0, fileData.Length), "application/vnd.ms-excel", excelFilename);
                    }
                }
                return fileStreamResult;
            }

            // The view reads everything it needs from the ViewBag values set above.
            return View();
        }

        /// <summary>
        /// Builds one row per computer, or one row per monitor, for a single folder of a single
        /// group. The query is returned without being run.
        /// </summary>
        private IEnumerable<CombinedDataViewModel> GetCombinedList(
            Boolean isComputerList,
            int groupId,
            Int16 groupInterval,
            int selectedFolderId)
        {
            IEnumerable<CombinedDataViewModel> combinedList;

            // TimeSpan(hours, minutes, seconds) with zero hours: for example, 5 minutes and a
            // group interval of 60 seconds give a 6-minute window.
            TimeSpan threshold = new TimeSpan(0, AppConst.ComputerDisconnectionMinutes, groupInterval);
            DateTime currentDate = DateTime.Now;
            // A computer counts as connected when its LastDetected is at or after this time, so a
            // null LastDetected is always disconnected.
            DateTime thresholdComputerDisconnectedTime = currentDate - threshold;
            DateTime thresholdCurrentDate = currentDate;

            if (isComputerList)
            {
                // Computer list: the monitor counts are worked out inside the query, and the USB
                // count includes only monitors that have both Supported and UsbConnected set to
                // true.
                combinedList = db.Computers
               .Where(c => c.GroupId == groupId
                && c.FolderId == selectedFolderId)
               .Select(c => new CombinedDataViewModel()
               {
                   ComputerId = c.Id,
                   ComputerName = c.Name,
                   OperatingSystem = c.OperatingSystem,
                   Architecture = c.Architecture,
                   Domain = c.Domain,
                   ComputerManufacturer = c.Manufacturer,
                   ComputerModel = c.Model,
                   ComputerSerial = c.Serial,
                   IpAddress = c.IpAddress,
                   Ipv6Address = c.Ipv6Address,
                   MacAddress = c.MacAddress,
                   ComputerStatus = c.ComputerStatus,
                   ComputerConnected = (c.LastDetected != null && c.LastDetected.Value.CompareTo(thresholdComputerDisconnectedTime) >= 0) ? true : false,
                   CommandStatus = c.CommandStatus,
                   CommandCompleted = c.CommandCompleted,
                   CommandMasterUpdated = c.CommandMasterUpdated,
                   MonitorPowerStatus = c.MonitorPowerStatus,
                   AppVersion = c.AppVersion,
                   User = c.User,
                   Department = c.Department,
                   ScreenSaverPassword = c.ScreenSaverPassword,
                   MonitorOffTimer = c.MonitorOffTimer,
                   LockTimer = (c.ScreenSaverPassword != null && c.LockTimer != null && c.ScreenSaverPassword.Value && c.LockTimer.Value > 0) ? c.LockTimer : 0,
                   SleepTimer = (c.HibernationSleep != null && c.HibernationSleep.Value) ? null : c.SleepTimer,
                   ThresholdComputerDisconnectedTime = thresholdComputerDisconnectedTime,
                   ThresholdCurrentTime = thresholdCurrentDate,
                   ComputerLastDetected = c.LastDetected,
                   Protected = c.Protected,
                   ComputerAsset1 = c.Asset1,
                   ComputerAsset2 = c.Asset2,
                   ComputerAsset3 = c.Asset3,
                   NotificationCode = c.NotificationCode,
                   MonitorCount = c.Monitors.Count(),
                   UsbConnectedMonitorCount = c.Monitors.Where(m => m.Supported == true && m.UsbConnected == true).Count(),
                   LockDetected = c.LockDetected
               });
            }
            else
            {
                // Monitor list: the inner join on the monitor's Computer navigation gives one row
                // per monitor, so computers without monitors do not appear, and computer fields
                // repeat on each monitor row. LockTimer shows 0 unless the screen saver password
                // is on and the timer is positive. SleepTimer is null whenever HibernationSleep is
                // true.
                combinedList = db.Computers
               .Where(c => c.GroupId == groupId
                && c.FolderId == selectedFolderId)
               .Join(db.Monitors, c => c, m => m.Computer, (c, m) => new CombinedDataViewModel()
               {
                   ComputerId = c.Id,
                   ComputerName = c.Name,
                   OperatingSystem = c.OperatingSystem,
                   Architecture = c.Architecture,
                   Domain = c.Domain,
                   ComputerManufacturer = c.Manufacturer,
                   ComputerModel = c.Model,
                   ComputerSerial = c.Serial,
                   IpAddress = c.IpAddress,
                   Ipv6Address = c.Ipv6Address,
                   MacAddress = c.MacAddress,
                    ComputerStatus = c.ComputerStatus,
                   ComputerConnected = (c.LastDetected != null && c.LastDetected.Value.CompareTo(thresholdComputerDisconnectedTime) >= 0) ? true : false,
                   CommandStatus = c.CommandStatus,
                   CommandCompleted = c.CommandCompleted,
                   CommandMasterUpdated = c.CommandMasterUpdated,
                   MonitorPowerStatus = c.MonitorPowerStatus,
                   AppVersion = c.AppVersion,
                   User = c.User,
                   Department = c.Department,
                   ScreenSaverPassword = c.ScreenSaverPassword,
                   MonitorOffTimer = c.MonitorOffTimer,
                   LockTimer = (c.ScreenSaverPassword != null && c.LockTimer != null && c.ScreenSaverPassword.Value && c.LockTimer.Value > 0) ? c.LockTimer : 0,
                   SleepTimer = (c.HibernationSleep != null && c.HibernationSleep.Value) ? null : c.SleepTimer,
                   ThresholdComputerDisconnectedTime = thresholdComputerDisconnectedTime,
                   ThresholdCurrentTime = thresholdCurrentDate,
                   ComputerLastDetected = c.LastDetected,
                   Protected = c.Protected,
                   ComputerAsset1 = c.Asset1,
                   ComputerAsset2 = c.Asset2,
                   ComputerAsset3 = c.Asset3,
                   NotificationCode = c.NotificationCode,
                   LockDetected = c.LockDetected,

                   MonitorId = m.Id,
                   MonitorModel = m.Model,
                   MonitorSerial = m.Serial,
                   MonitorManufacturer = m.Manufacturer,
                   Supported = m.Supported,
                   Primary = m.Primary,
                   SignalReceived = m.SignalReceived,
                   UsbConnected = m.UsbConnected,
                   AutoEcoView = m.AutoEcoView,
                   EcoViewSense = m.EcoViewSense,
                   UsageTime = m.UsageTime,
                   ColorMode = m.ColorMode,
                   Brightness = m.Brightness,
                   Contrast = m.Contrast,
                   Temperature = m.Temperature,
                   Gamma = m.Gamma,
                   MonitorLastDetected = m.LastDetected,
                   MonitorAsset1 = m.Asset1,
                   MonitorAsset2 = m.Asset2,
                   MonitorAsset3 = m.Asset3,
                   MonitorMoved = m.Moved,
                   LastComputerId = m.LastComputerId,
                   LastComputerName = m.Computer1.Name,
                   MonitorCommandStatus = m.CommandStatus,
                   MonitorCommandCompleted = m.CommandCompleted,
                   MonitorCommandInfoDetails = m.CommandInfoDetails,
                   AutoEcoViewMaxPointBrightness = m.AutoEcoViewMaxPointBrightness,
                   AutoEcoViewMaxPointAmbientLightLevel = m.AutoEcoViewMaxPointAmbientLightLevel,
                   AutoEcoViewMinPointBrightness = m.AutoEcoViewMinPointBrightness,
                   AutoEcoViewMinPointAmbientLightLevel = m.AutoEcoViewMinPointAmbientLightLevel,
                   EcoViewSenseSensitivity = m.EcoViewSenseSensitivity,
                   EcoViewSenseTime = m.EcoViewSenseTime,
                   EcoViewOptimizer = m.EcoViewOptimizer,
                   KeyLock = m.KeyLock
               });
            }
            // Nothing has run against the database yet; the caller's later steps decide when it
            // runs.
            return combinedList;
        }

        /// <summary>
        /// Column settings are read once per session: the defaults are used, or the user's stored
        /// JSON when it is present and valid. The visible filter is then applied on every call.
        /// </summary>
        private IEnumerable<ColumnViewModel> GetColumns(bool isComputerList)
        {
            IEnumerable<ColumnViewModel> columns;
            if (SessionContainsKey("columns"))
            {
                columns = (IEnumerable<ColumnViewModel>)Session["columns"];
            }
            else
            {
                // The default list stays in effect when the user has no stored configuration or
                // when it fails to parse.
                columns = ColumnViewModel.getDefaultColumnList();            

                using UserManager<ApplicationUser> manager = new UserManager<ApplicationUser>(new UserStore<ApplicationUser>(new ApplicationDbContext()));
                var userCurrent = manager.FindById(User.Identity.GetUserId());
                string columnConfig= userCurrent.ColumnConfig;

                if (columnConfig != null)
                {   
                    try
                    {
                        // Joining with the full column list drops stored names that are no longer
                        // known. IsMonitorColumn is always taken from the full list, IsShown comes
                        // from the stored setting, and the stored order is kept.
                        columns = Newtonsoft.Json.JsonConvert.DeserializeObject<IEnumerable<ColumnViewModel>>(columnConfig)
                            .Join(ColumnViewModel.getAllColumnList(),
                                temp => temp.Name,
                                c => c.Name,
                                (temp, c) => new ColumnViewModel {Name = temp.Name, IsMonitorColumn = c.IsMonitorColumn, IsShown = temp.IsShown});
                    }
                    catch(Exception)
                    {
                        // On failure, columns still holds the default list, which is what gets
                        // cached.
                        log4net.LogManager.GetLogger("App").Error("Failed to deserialize columns.");
                    }
                }

                // The unfiltered list is cached, so the hidden and monitor filters below can be
                // applied again on every request.
                Session["columns"] = columns;
            }

            columns = columns.Where(c => c.IsShown);

            if (isComputerList)
            {
                // Monitor columns are removed for the computer list because its rows carry no
                // monitor data.
                columns = columns.Where(c => c.IsMonitorColumn == false);
            }
            return columns;
        }

        /// <summary>
        /// Normalizes the search rows. The clear button resets them to one empty ComputerName row,
        /// and a missing list is restored from session or that same default. Rows for columns that
        /// are not displayed are removed. An empty ComputerName row is appended unless some row
        /// already has a blank word or there are five or more rows, so two filled rows become three
        /// and five filled rows stay five.
        /// </summary>
        List<KeywordViewModel> ChangeKeywordFields(List<KeywordViewModel> keywords, string clearButton, IEnumerable<ColumnViewModel> columns)
        {
            // search criteria is cleared
            if (clearButton != null)
            {
                keywords = new List<KeywordViewModel>()
                {
                    new KeywordViewModel()
                    {
                        ColumnName = "ComputerName",
                        Word = ""
                    }
                };
            }
            // keywords is null because of the following reasons.
            //   - Serch criteria did not exist.
            //   - Monitor list <=> Computer list
            else if (keywords == null)
            {
                if (SessionContainsKey("keywords"))
                {
                    // The list taken from session is changed in place by the removals and
                    // additions below.
                    keywords = (List<KeywordViewModel>)Session["keywords"];
                }
                else
                {
                    keywords = new List<KeywordViewModel>()
                    {
                        new KeywordViewModel()
                        {
                            ColumnName = "ComputerName",
                            Word = ""
                        }
                    };
                }
            }

            var columnNamesListDisplayed = columns.Select(c => c.Name);
            // Removals are gathered first because removing from keywords while looping over it
            // would throw.
            var keywordsRemovedList = new List<KeywordViewModel>();
            foreach (var keyword in keywords)
            {
                if (!columnNamesListDisplayed.Contains(keyword.ColumnName))
                {
                    keywordsRemovedList.Add(keyword);
                }
            }

            foreach (var keyword in keywordsRemovedList)
            {
                keywords.Remove(keyword);
            }

            var addEmptyKeyword = true;
            foreach (var keyword in keywords)
            {
                if (String.IsNullOrWhiteSpace(keyword.Word))
                {
                    addEmptyKeyword = false;
                    break;
                }
            }
            // Five rows is the cap, and reaching it blocks the extra blank row even when every
            // word is filled.
            if (keywords.Count() >= 5)
            {
                addEmptyKeyword = false;
            }

            if (addEmptyKeyword)
            {
                // The added row has no Word set, so it counts as blank on the next call and no
                // second blank row is added.
                keywords.Add(
                new KeywordViewModel()
                {
                    ColumnName = "ComputerName"
                });
            }

            return keywords;

        }

        
        /// <summary>
        /// Plain page that renders its view with no data.
        /// </summary>
        [CheckSessionFilter]
        public ActionResult About()
        {
            return View();
        }

    }
}
