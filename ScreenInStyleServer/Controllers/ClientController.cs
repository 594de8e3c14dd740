/*
 * Serves the detail page for one computer in the signed-in user's group, taking the group id and
 * interval from session state. Detail checks that the requested computer exists and belongs to
 * that group, builds its summary model and app configuration, then runs two queries. The first
 * joins the computer with the monitors attached to it. The second finds monitors whose last
 * computer was this one, together with the computer they now sit on if that computer is in a
 * folder. Both results go to the view through ViewBag, along with three fixed column lists. The
 * session values "groupId" and "groupInterval" must already hold an int and a short when the
 * action runs.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ScreenInStyleServer.Models;
using ScreenInStyleServer.Extensions;
using log4net;

namespace ScreenInStyleServer.Controllers
{
    /// <summary>
    /// Authorize turns away unauthenticated requests before any action in this controller executes.
    /// </summary>
    [Authorize]
    [CheckSessionFilter]
    public class ClientController : Controller
    {
        /// <summary>
        /// One Entity Framework context per controller instance, shared by every query in Detail.
        /// </summary>
        private ScreenInStyleDatabaseEntities db = new ScreenInStyleDatabaseEntities();
        /// <summary>
        /// Logger looked up under the name "App_2"; it receives SQL text only, and only when its
        /// debug level is enabled.
        /// </summary>
        private ILog loggerSql = LogManager.GetLogger("App_2");

        public ClientController()
        {
            // The level is checked once, at construction, so a controller created while debug is
            // off never logs its SQL.
            if (loggerSql.IsDebugEnabled)
            {
                // Setting Database.Log makes the context pass the text of every command it sends
                // to this delegate.
                db.Database.Log = (string sql) =>
                {
                    loggerSql.Debug(sql);
                };
            }
        }

        [OutputCache(CacheProfile = "CacheDisabled")]
        public ActionResult Detail(int? id, [Bind(Prefix = "n")] int? page)
        {
            // A missing id yields 404 before session state or the database is touched.
            if (!id.HasValue)
            {
                return HttpNotFound();
            }

            // Unboxing cast: it throws if the key is absent or holds a value that is not a boxed
            // int.
            int groupId = (int)Session["groupId"];
            // Find checks the context's tracked entities first and queries the database only if
            // the key is not found there.
            Computer computer = db.Computers.Find(id);
            // A computer from another group gets the same 404 as a missing one, so the response
            // does not reveal that it exists.
            if (computer == null || computer.GroupId != groupId)
            {
                return HttpNotFound();
            }

            // Config derived from the computer entity, handed to the view separately from the
            // model.
            AppConfigViewModel appConfig = ComputerViewModel.GetAppConfig(computer);
            ViewBag.appConfig = appConfig;

            // Joins
            short groupInterval = (short)Session["groupInterval"];
            // The page model summarises the computer alone; the per-monitor rows come from the
            // joined query below.
            CombinedDataViewModel combinedDataViewModel = CombinedDataViewModel.ConvertComputer(computer, groupInterval);

            // TimeSpan(hours, minutes, seconds): the constant is used as minutes and the group
            // interval as seconds. With 5 and 30, for example, a computer counts as connected if
            // seen within the last 5 minutes 30 seconds.
            TimeSpan computerDisconnectionTime = new TimeSpan(0, AppConst.ComputerDisconnectionMinutes, groupInterval);
            // One timestamp feeds both the threshold and ThresholdCurrentTime, so the two values
            // shown in the view agree.
            DateTime thresholdCurrentDate = DateTime.Now;
            DateTime thresholdComputerDisconnectedTime = thresholdCurrentDate - computerDisconnectionTime;
            // The query is only composed here; it runs at ToList below. Because the join is inner,
            // a computer with no monitors produces no rows. Comparing the computer entity with
            // monitors.Computer is translated to a key comparison.
            var combinedDataViewModels = from computers in db.Computers.Where(c => c.GroupId == groupId && c.Id == id)
                                         join monitors in db.Monitors
                                         on computers equals monitors.Computer
                                         select new CombinedDataViewModel
                                         {
                                             // Derived fields: ComputerConnected is true only when
                                             // LastDetected is set and not earlier than the
                                             // threshold. LockTimer keeps its value only when the
                                             // screen saver password flag is true and the timer is
                                             // positive, and is 0 otherwise. SleepTimer becomes
                                             // null when HibernationSleep is true.
                                             // LastComputerName follows the Computer1 navigation
                                             // and becomes an extra join in SQL.
                                             ComputerId = computers.Id,
                                             ComputerName = computers.Name,
                                             OperatingSystem = computers.OperatingSystem,
                                             Architecture = computers.Architecture,
                                             Domain = computers.Domain,
                                             ComputerManufacturer = computers.Manufacturer,
                                             ComputerModel = computers.Model,
                                             ComputerSerial = computers.Serial,
                                             IpAddress = computers.IpAddress,
                                             Ipv6Address = computers.Ipv6Address,
                                             MacAddress = computers.MacAddress,
                                             ComputerStatus = computers.ComputerStatus,
                                             ComputerConnected = computers.LastDetected.HasValue && computers.LastDetected.Value.CompareTo(thresholdComputerDisconnectedTime) >= 0 ? true : false,
                                             CommandStatus = computers.CommandStatus,
                                             CommandCompleted = computers.CommandCompleted,
                                             CommandMasterUpdated = computers.CommandMasterUpdated,
                                             MonitorPowerStatus = computers.MonitorPowerStatus,
                                             AppVersion = computers.AppVersion,
                                             User = computers.User,
                                             Department = computers.Department,
                                             ScreenSaverPassword = computers.ScreenSaverPassword,
                                             MonitorOffTimer = computers.MonitorOffTimer,
                                             LockTimer = computers.ScreenSaverPassword.HasValue && computers.LockTimer.HasValue && computers.ScreenSaverPassword.Value && computers.LockTimer.Value > 0 ? computers.LockTimer : 0,
                                             SleepTimer = computers.HibernationSleep.HasValue && computers.HibernationSleep.Value ? null : computers.SleepTimer,
                                             ThresholdComputerDisconnectedTime = thresholdComputerDisconnectedTime,
                                             ThresholdCurrentTime = thresholdCurrentDate,
                                             ComputerLastDetected = computers.LastDetected,
                                             Protected = computers.Protected,
                                             ComputerAsset1 = computers.Asset1,
                                             ComputerAsset2 = computers.Asset2,
                                             ComputerAsset3 = computers.Asset3,
                                             NotificationCode = computers.NotificationCode,
                                             LockDetected = computers.LockDetected,
                                             MonitorId = monitors.Id,
                                             MonitorModel = monitors.Model,
                                             MonitorSerial = monitors.Serial,
                                             MonitorManufacturer = monitors.Manufacturer,
                                             Supported = monitors.Supported,
                                             Primary = monitors.Primary,
                                             SignalReceived = monitors.SignalReceived,
                                             UsbConnected = monitors.UsbConnected,
                                             AutoEcoView = monitors.AutoEcoView,
                                             EcoViewSense = monitors.EcoViewSense,
                                             UsageTime = monitors.UsageTime,
                                             ColorMode = monitors.ColorMode,
                                             Brightness = monitors.Brightness,
                                             Contrast = monitors.Contrast,
                                             Temperature = monitors.Temperature,
                                             Gamma = monitors.Gamma,
                                             MonitorLastDetected = monitors.LastDetected,
                                             MonitorAsset1 = monitors.Asset1,
                                             MonitorAsset2 = monitors.Asset2,
                                             MonitorAsset3 = monitors.Asset3,
                                             MonitorMoved = monitors.Moved,
                                             LastComputerId = monitors.LastComputerId,
                                             LastComputerName = monitors.Computer1.Name,
                                             MonitorCommandStatus = monitors.CommandStatus,
                                             MonitorCommandCompleted = monitors.CommandCompleted,
                                             MonitorCommandInfoDetails = monitors.CommandInfoDetails,
                                             AutoEcoViewMaxPointBrightness = monitors.AutoEcoViewMaxPointBrightness,
                                             AutoEcoViewMaxPointAmbientLightLevel = monitors.AutoEcoViewMaxPointAmbientLightLevel,
                                             AutoEcoViewMinPointBrightness = monitors.AutoEcoViewMinPointBrightness,
                                             AutoEcoViewMinPointAmbientLightLevel = monitors.AutoEcoViewMinPointAmbientLightLevel,
                                             EcoViewSenseSensitivity = monitors.EcoViewSenseSensitivity,
                                             EcoViewSenseTime = monitors.EcoViewSenseTime,
                                             EcoViewOptimizer = monitors.EcoViewOptimizer,
                                             KeyLock = monitors.KeyLock
                                         };
            // ToList runs the query first; the ordering then happens in memory, because a
            // StringComparer cannot be translated to SQL. Rows are ordered case-insensitively by
            // model, with serial as the tiebreak. The stored sequence is re-sorted on each
            // enumeration but does not query again.
            ViewBag.monitors = combinedDataViewModels.ToList().OrderBy(m => m.MonitorModel, StringComparer.OrdinalIgnoreCase).ThenBy(m => m.MonitorSerial, StringComparer.OrdinalIgnoreCase);

            // Monitors whose previous computer is this one, limited to the session's group.
            var queryMovedMonitors = db.Monitors.Where(m => m.LastComputerId == id && m.GroupId == groupId);
            // All computers that have a folder, with no group filter of their own. They only act
            // as the right side of the left join below.
            var queryComputersInFolders = db.Computers.Where(c => c.FolderId != null);

            // The group join followed by DefaultIfEmpty forms a left outer join. A moved monitor
            // is kept even when its current computer has no folder or does not exist. In that case
            // subc is null, and SQL yields nulls for the destination name, folder, department and
            // user instead of throwing.
            var queryMovedMonitorsViewModel = (from monitors in queryMovedMonitors
                                               join computers in queryComputersInFolders
                                               on monitors.ComputerId equals computers.Id into monitors_computers
                                               from subc in monitors_computers.DefaultIfEmpty()
                                               select new MovedMonitorViewModel
                                               {
                                                   // DestinationComputerId is taken from the monitor
                                                   // itself, so it stays filled even when the joined
                                                   // computer is absent. The ordering after the select
                                                   // puts the most recently moved monitors first, then
                                                   // sorts by last detection time, newest first.
                                                   MonitorModel = monitors.Model,
                                                   MonitorSerial = monitors.Serial,
                                                   MonitorAsset1 = monitors.Asset1,
                                                   MonitorAsset2 = monitors.Asset2,
                                                   MonitorAsset3 = monitors.Asset3,
                                                   MonitorMoved = monitors.Moved,
                                                   MonitorLastDetected = monitors.LastDetected,
                                                   DestinationComputerId = monitors.ComputerId,
                                                   DestinationComputerName = subc.Name,
                                                   FolderId = subc.FolderId,
                                                   FolderName = subc.Folder.Name,
                                                   Department = subc.Department,
                                                   User = subc.User
                                               })
                                                     .OrderByDescending(m => m.MonitorMoved).ThenByDescending(m => m.MonitorLastDetected);
            // https://msdn.microsoft.com/en-us/library/bb534832(v=vs.100).aspx
            // https://msdn.microsoft.com/en-us/library/bb761019(v=vs.100).aspx

            ViewBag.movedMonitors = queryMovedMonitorsViewModel.ToList();
            // Each call builds a fresh list; the entries carry only a Name, and their order is the
            // order the view receives.
            ViewBag.computerColumns = getComputerColumnList();
            ViewBag.monitorColumns = getCurrentMonitorColumnList();
            ViewBag.movedMonitorColumns = getMovedMonitorColumnList();
            // This is the validated id; a null id has already returned 404.
            ViewBag.computerId = id;

            // page is bound from the query key "n" because of the Bind prefix.
            if (page.HasValue)
            {
                // TempData keeps the value beyond this request, until it is read. When page is
                // absent, any value already stored is left as it was.
                TempData["page"] = page;
            }

            // The summary model goes to the view as its model; the joined rows and column lists
            // travel in ViewBag.
            return View(combinedDataViewModel);
        }

        /// <summary>
        /// Four computer-level columns.
        /// </summary>
        private static List<ColumnViewModel> getComputerColumnList()
        {
            return new List<ColumnViewModel> {
                new ColumnViewModel { Name = "ComputerName" },
                new ColumnViewModel { Name = "AppVersion" },
                new ColumnViewModel { Name = "CommandStatusString" },
                new ColumnViewModel { Name = "CommandCompletedString" } };
        }

        /// <summary>
        /// Twenty-seven columns for the current monitors table.
        /// </summary>
        private static List<ColumnViewModel> getCurrentMonitorColumnList()
        {
            return new List<ColumnViewModel> {
                new ColumnViewModel { Name = "MonitorModel" },
                new ColumnViewModel { Name = "MonitorSerial" },
                new ColumnViewModel { Name = "MonitorCommandStatusString" },
                new ColumnViewModel { Name = "MonitorCommandCompletedString" },
                new ColumnViewModel { Name = "PrimaryString" },
                new ColumnViewModel { Name = "MonitorPowerString" },
                new ColumnViewModel { Name = "UsbConnectedString" },
                new ColumnViewModel { Name = "UsageTimeString" },
                new ColumnViewModel { Name = "AutoEcoViewString" },
                new ColumnViewModel { Name = "AutoEcoViewMaxPointString" },
                new ColumnViewModel { Name = "AutoEcoViewMinPointString" },
                new ColumnViewModel { Name = "EcoViewOptimizerString" },
                new ColumnViewModel { Name = "EcoViewSenseString" },
                new ColumnViewModel { Name = "EcoViewSenseTimeString" },
                new ColumnViewModel { Name = "EcoViewSenseSensitivityString" },
                new ColumnViewModel { Name = "KeyLockString" },
                new ColumnViewModel { Name = "ColorModeString" },
                new ColumnViewModel { Name = "Brightness" },
                new ColumnViewModel { Name = "Contrast" },
                new ColumnViewModel { Name = "TemperatureString" },
                new ColumnViewModel { Name = "GammaString" },
                new ColumnViewModel { Name = "MonitorLastDetectedString" },
                new ColumnViewModel { Name = "MonitorMovedString" },
                new ColumnViewModel { Name = "LastComputerName" },
                new ColumnViewModel { Name = "MonitorAsset1" },
                new ColumnViewModel { Name = "MonitorAsset2" },
                new ColumnViewModel { Name = "MonitorAsset3" } };
        }

        /// <summary>
        /// Eleven columns for the moved-monitors table, including the destination fields that stay
        /// null when the left join finds no folder computer.
        /// </summary>
        private static List<ColumnViewModel> getMovedMonitorColumnList()
        {
            return new List<ColumnViewModel> {
                new ColumnViewModel { Name = "MonitorModel" },
                new ColumnViewModel { Name = "MonitorSerial" },
                new ColumnViewModel { Name = "MonitorMovedString" },
                new ColumnViewModel { Name = "DestinationComputerName" },
                new ColumnViewModel { Name = "FolderName" },
                new ColumnViewModel { Name = "Department" },
                new ColumnViewModel { Name = "User" },
                new ColumnViewModel { Name = "MonitorLastDetectedString" },
                new ColumnViewModel { Name = "MonitorAsset1" },
                new ColumnViewModel { Name = "MonitorAsset2" },
                new ColumnViewModel { Name = "MonitorAsset3" } };
        }
    }
}
