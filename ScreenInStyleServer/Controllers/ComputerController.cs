/*
 * Handles bulk actions on the rows ticked on the Home page, which lists computers and their
 * monitors. Dispatch receives the posted form, works out which submit button was pressed, and
 * checks the selection. It then shows a confirmation or edit view, or redirects to the monitor or
 * computer command controllers. It passes the selected rows along through TempData and ViewBag.
 * The confirmation forms post back to MoveComputer, DeleteComputer, ProtectComputer,
 * UnprotectComputer, EditComputer or EditMonitor. These actions write with parameterised SQL
 * UPDATEs that are always limited to the group id held in the session.
 */
using ScreenInStyleServer.Extensions;
using ScreenInStyleServer.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Mvc;

namespace ScreenInStyleServer.Controllers
{
    /// <summary>
    /// Every action requires an authenticated user and runs the CheckSessionFilter attribute. Every
    /// action also casts Session["groupId"] to int, and that cast throws if the value is absent.
    /// </summary>
    [Authorize]
    [CheckSessionFilter]
    public class ComputerController : Controller
    {
        /// <summary>
        /// One Entity Framework context per controller instance. It serves both the LINQ queries
        /// and the raw SQL commands.
        /// </summary>
        private ScreenInStyleDatabaseEntities db = new ScreenInStyleDatabaseEntities();

        /// <summary>
        /// Receives the SQL text that Entity Framework generates, but only when the constructor
        /// hooks it up.
        /// </summary>
        private log4net.ILog loggerSql = log4net.LogManager.GetLogger("App_2");

        public ComputerController()
        {
            // Debug level is checked once, at construction. Changing the log level affects only
            // controllers created after the change.
            if (loggerSql.IsDebugEnabled)
            {
                db.Database.Log = sql =>
                {
                    loggerSql.Debug(sql);
                };
            }
        }

        /// <summary>
        /// Every submit button shares this one action. The browser posts only the clicked button's
        /// name, so exactly one of the button parameters is non-null. Page is bound from the form
        /// field "n".
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Dispatch(string moveButton, string deleteButton, string protectButton, string unprotectButton, 
            string editComputerButton, string editMonitorButton, string sendMonitorCommandButton, string retryMonitorCommandButton, string clearMointorCommandButton,
            string sendComputerCommandButton, string retryComputerCommandButton, string clearComputerCommandButton,
            [Bind(Prefix = "n")] int? page,
            IEnumerable<SelectedRowViewModel> selectedRows)
        {
            // No row data was posted at all. The error message is picked to suit the pressed
            // button before the user is sent back to Home.
            if (selectedRows == null)
            {
                if (editMonitorButton != null)
                {
                    TempData["errorMessage"] = Resources.ControllerMessage.Home_Computer_SelectMonitor;
                }
                else if (sendMonitorCommandButton != null || retryMonitorCommandButton != null || clearMointorCommandButton != null)
                {
                    TempData["errorMessage"] = Resources.ControllerMessage.Home_Computer_SelectSupportedMonitor;
                }
                else
                {
                    TempData["errorMessage"] = Resources.ControllerMessage.Home_Computer_SelectComputer;
                }

                return RedirectToAction("Index", "Home");
            }

            // A monitor command needs at least one ticked monitor that either has a model listed
            // as a key of AppConst.MonitorCapabilities or has Supported set to true.
            if (sendMonitorCommandButton != null || retryMonitorCommandButton != null || clearMointorCommandButton != null)
            {
                var monitorIds = selectedRows.Where(r => r.IsSelected).Select(r => r.MonitorId);
                var selectedMonitors = db.Monitors.Join(monitorIds, m => m.Id, id => id, (m, id) => m);
                var supportedModels = AppConst.MonitorCapabilities.Keys.ToList();
                // Example: ticked monitors A (model not listed, Supported null) and B (Supported
                // true) give zero here but one in supportedMonitors, so the command goes ahead.
                var monitorsOfSupportedModels = selectedMonitors.Join(supportedModels, m => m.Model, model => model, (m, model) => m);
                var supportedMonitors = selectedMonitors.Where(m => m.Supported.HasValue && m.Supported.Value);

                if (monitorsOfSupportedModels.Count() == 0 && supportedMonitors.Count() == 0) 
                {
                    TempData["errorMessage"] = Resources.ControllerMessage.Home_Computer_SelectSupportedMonitor;
                    return RedirectToAction("Index", "Home");    
                }
            }

            // remove unchecked rows
            selectedRows = selectedRows.Where(r => r.IsSelected);

            // Rows were posted but none was ticked. Note that selectedRows is a deferred query, so
            // Count and First below run the IsSelected filter again.
            if (selectedRows.Count() == 0) 
            {
                if (editMonitorButton != null) 
                {
                    TempData["errorMessage"] = Resources.ControllerMessage.Home_Computer_SelectMonitor;
                } 
                else
                {
                    TempData["errorMessage"] = Resources.ControllerMessage.Home_Computer_SelectComputer;
                }

                return RedirectToAction("Index", "Home");
            }

            // TempData carries the selection across the redirect to the command controllers.
            // ViewBag carries it into the confirmation views rendered directly below.
            TempData["selectedRows"] = selectedRows;

            this.ViewBag.selectedRows = selectedRows;

            // The posted page number is kept only when present, so the next request can return to
            // it.
            if (page.HasValue) {
                TempData["page"] = page;
            }

            // The checks below run in a fixed order, which only matters if more than one button
            // name is posted. Move comes first and ComputerCommand Clear comes last.
            if (moveButton != null)
            {
                var groupId = (int)Session["groupId"];
                // The folders are loaded into memory first, so the case-insensitive StringComparer
                // sort is done by LINQ to Objects rather than by Entity Framework. The default
                // folder sorts first because descending on a bool puts true before false.
                var query = this.db.Folders.Where(f => f.GroupId == groupId).ToList();
                this.ViewBag.Folders = query.OrderByDescending(f => f.DefaultFolder).ThenBy(f => f.Name, StringComparer.OrdinalIgnoreCase);

                return View("MoveComputer");
            }

            if (deleteButton != null)
            {
                return View("DeleteComputer");
            }

            if (protectButton != null)
            {
                return View("ProtectComputer");
            }

            if (unprotectButton != null)
            {
                return View("UnprotectComputer");
            }

            if (editComputerButton != null)
            {
                var vm = new ComputerAssetViewModel();
                // The form is prefilled from the first ticked row only. The lookup is limited to
                // the session's group, so an id from another group gives the "select computer"
                // error. The .Value call throws if that row has no ComputerId.
                var computerId = selectedRows.First().ComputerId.Value;
                var groupId = (int)Session["groupId"];
                var query = db.Computers.Where(c => c.Id == computerId && c.GroupId == groupId);
                var first = query.FirstOrDefault();
                if (first == null)
                {
                    TempData["errorMessage"] = Resources.ControllerMessage.Home_Computer_SelectComputer;
                    return RedirectToAction("Index", "Home");
                }
                vm.Asset1 = first.Asset1;
                vm.Asset2 = first.Asset2;
                vm.Asset3 = first.Asset3;

                // With several computers ticked, only Asset1 stays editable. The values shown are
                // still those of the first computer.
                if (selectedRows.Count() > 1)
                {
                    vm.Asset2Enabled = false;
                    vm.Asset3Enabled = false;
                }

                return View("EditComputer", vm);
            }

            if (editMonitorButton != null)
            {
                var vm = new MonitorAssetViewModel();
                // Same prefill as for computers, but keyed by MonitorId. A ticked row without a
                // monitor makes .Value throw.
                var monitorId = selectedRows.First().MonitorId.Value;
                var groupId = (int)Session["groupId"];
                var query = db.Monitors.Where(m => m.Id == monitorId && m.GroupId == groupId);
                var first = query.FirstOrDefault();
                if (first == null)
                {
                    TempData["errorMessage"] = Resources.ControllerMessage.Home_Computer_SelectMonitor;
                    return RedirectToAction("Index", "Home");
                }
                vm.Asset1 = first.Asset1;
                vm.Asset2 = first.Asset2;
                vm.Asset3 = first.Asset3;

                if (selectedRows.Count() > 1)
                {
                    vm.Asset2Enabled = false;
                    vm.Asset3Enabled = false;
                }

                return View("EditMonitor", vm);
            }

            // The command buttons only redirect. The target actions get the selection from
            // TempData["selectedRows"].
            if (sendMonitorCommandButton != null)
            {
                return RedirectToAction("Send", "MonitorCommand");
            }

            if (retryMonitorCommandButton != null)
            {
                return RedirectToAction("Retry", "MonitorCommand");
            }

            if (clearMointorCommandButton != null)
            {
                return RedirectToAction("Clear", "MonitorCommand");
            }            

            if (sendComputerCommandButton != null)
            {
                return RedirectToAction("Send", "ComputerCommand");
            }

            if (retryComputerCommandButton != null)
            {
                return RedirectToAction("Retry", "ComputerCommand");
            }

            if (clearComputerCommandButton != null)
            {
                return RedirectToAction("Clear", "ComputerCommand");
            }            

            // Reached only when no known button name was posted.
            return RedirectToAction("Index", "Home");
        }

        /// <summary>
        /// Target of the MoveComputer confirmation form. The rows are run through DistinctComputer
        /// and ordered by ComputerId, so the updates run in ascending id order.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult MoveComputer(int selectedFolderId, IEnumerable<SelectedRowViewModel> selectedRows)
        {
            selectedRows = selectedRows.DistinctComputer().OrderBy(c => c.ComputerId);
            var now = DateTime.Now;
            // Moving a computer also clears every Command column, which drops any pending or
            // finished command state. All rows share the single timestamp "now".
            var updateSql = "UPDATE Computers SET FolderId = @folderId, CommandIssued = NULL, CommandCode = NULL, CommandCompleted = NULL, CommandStatus = NULL, CommandParameter = NULL, CommandMasterUpdated = NULL, CommandErrorDetails = NULL, CommandErrorCount = NULL, Updated = @updated WHERE Id = @computerId AND GroupId = @groupId";
            var groupId = (int)Session["groupId"];
            var selectedFolder = db.Folders.Find(selectedFolderId);
            // Folder ids from the form are checked against the session's group before any row is
            // touched. A missing or foreign folder stops the move with nothing changed.
            if (selectedFolder == null || selectedFolder.GroupId != groupId)
            {
                TempData["errorMessage"] = Resources.ControllerMessage.Computer_CanntoFindFolder;
                return RedirectToAction("Index", "Home");
            }

            // One UPDATE per computer. A computer id outside the group matches no row and is
            // skipped without error.
            foreach (var row in selectedRows)
            {
                db.Database.ExecuteSqlCommand(updateSql, new SqlParameter("updated", now),
                                                         new SqlParameter("folderId", selectedFolderId),
                                                         new SqlParameter("computerId", row.ComputerId),
                                                         new SqlParameter("groupId", groupId));
            }

            // The target folder id is remembered in the session for the following request.
            Session["selectedFolderId"] = selectedFolderId;
            return RedirectToAction("Index", "Home");
        }

        /// <summary>
        /// The computer row is not removed. Its FolderId is set to NULL and its command state is
        /// cleared, with the same ordering and group limit as a move.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteComputer(IEnumerable<SelectedRowViewModel> selectedRows)
        {
            selectedRows = selectedRows.DistinctComputer().OrderBy(c => c.ComputerId);
            var now = DateTime.Now;
            var sql = "UPDATE Computers SET FolderId = NULL, CommandIssued = NULL, CommandCode = NULL, CommandCompleted = NULL, CommandStatus = NULL, CommandParameter = NULL, CommandMasterUpdated = NULL, CommandErrorDetails = NULL, CommandErrorCount = NULL, Updated = @updated WHERE Id = @computerId AND GroupId = @groupId";
            var groupId = (int)Session["groupId"];
            foreach (var row in selectedRows)
            {
                db.Database.ExecuteSqlCommand(sql, new SqlParameter("updated", now),
                                                   new SqlParameter("computerId", row.ComputerId),
                                                   new SqlParameter("groupId", groupId));
            }

            return RedirectToAction("Index", "Home");
        }

        /// <summary>
        /// Protected is written as SQL NULL via DBNull.Value rather than false, so unprotected
        /// means null and protected means true.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult UnprotectComputer(IEnumerable<SelectedRowViewModel> selectedRows)
        {
            selectedRows = selectedRows.DistinctComputer().OrderBy(c => c.ComputerId);
            var now = DateTime.Now;
            var sql = "UPDATE Computers SET Protected = @protected, CommandIssued = NULL, CommandCode = NULL, CommandCompleted = NULL, CommandStatus = NULL, CommandParameter = NULL, CommandMasterUpdated = NULL, CommandErrorDetails = NULL, CommandErrorCount = NULL, Updated = @updated WHERE Id = @computerId AND GroupId = @groupId";
            var groupId = (int)Session["groupId"];
            foreach (var row in selectedRows)
            {
                db.Database.ExecuteSqlCommand(sql, new SqlParameter("protected", DBNull.Value), 
                                                   new SqlParameter("updated", now),
                                                   new SqlParameter("computerId", row.ComputerId),
                                                   new SqlParameter("groupId", groupId));
            }

            return RedirectToAction("Index", "Home");
        }

        /// <summary>
        /// Mirrors UnprotectComputer, but writes true. Any command state is cleared in the same
        /// UPDATE.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult ProtectComputer(IEnumerable<SelectedRowViewModel> selectedRows)
        {
            selectedRows = selectedRows.DistinctComputer().OrderBy(c => c.ComputerId);
            var now = DateTime.Now;
            var sql = "UPDATE Computers SET Protected = @protected, CommandIssued = NULL, CommandCode = NULL, CommandCompleted = NULL, CommandStatus = NULL, CommandParameter = NULL, CommandMasterUpdated = NULL, CommandErrorDetails = NULL, CommandErrorCount = NULL, Updated = @updated WHERE Id = @computerId AND GroupId = @groupId";
            var groupId = (int)Session["groupId"];
            foreach (var row in selectedRows)
            {
                db.Database.ExecuteSqlCommand(sql, new SqlParameter("protected", true),
                                                   new SqlParameter("updated", now),
                                                   new SqlParameter("computerId", row.ComputerId),
                                                   new SqlParameter("groupId", groupId));
            }

            return RedirectToAction("Index", "Home");
        }

        /// <summary>
        /// Bind Include stops Id and GroupId from being posted by the client. Both are set on the
        /// server here: GroupId from the session, and Id once for each row.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult EditComputer([Bind(Include = "Asset1Enabled, Asset2Enabled, Asset3Enabled, Asset1, Asset2, Asset3")]ComputerAssetViewModel vm, IEnumerable<SelectedRowViewModel> selectedRows)
        {
            if (ModelState.IsValid)
            {
                selectedRows = selectedRows.DistinctComputer().OrderBy(c => c.ComputerId);
                vm.GroupId = (int)Session["groupId"];
                foreach (var row in selectedRows)
                {
                    // The same view model is reused for each computer, with only Id overwritten.
                    // So every selected computer gets the same asset values and enabled flags.
                    vm.Id = row.ComputerId.Value;
                    string sql;
                    List<SqlParameter> sqlParameters;
                    // The SQL text and parameters are rebuilt on each pass, so every command gets
                    // its own fresh SqlParameter objects for the current Id.
                    ComputerAssetViewModel.BuildQueryAndParameters(vm, out sql, out sqlParameters);
                    db.Database.ExecuteSqlCommand(sql, sqlParameters.ToArray());
                }

                return RedirectToAction("Index", "Home");
            }

            // On a validation failure the selection goes back into ViewBag, so the redisplayed
            // form can post the same rows again.
            this.ViewBag.selectedRows = selectedRows;
            return View(vm);
        }

        /// <summary>
        /// Works like EditComputer but targets monitors. The rows go through no DistinctComputer
        /// step and are only ordered by MonitorId.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult EditMonitor([Bind(Include = "Asset1Enabled, Asset2Enabled, Asset3Enabled, Asset1, Asset2, Asset3")]MonitorAssetViewModel vm, IEnumerable<SelectedRowViewModel> selectedRows)
        {
            if (ModelState.IsValid)
            {
                selectedRows = selectedRows.OrderBy(r => r.MonitorId);
                vm.GroupId = (int)Session["groupId"];
                foreach (var row in selectedRows)
                {
                    vm.Id = row.MonitorId.Value;
                    string sql;
                    List<SqlParameter> sqlParameters;
                    MonitorAssetViewModel.BuildQueryAndParameters(vm, out sql, out sqlParameters);
                    db.Database.ExecuteSqlCommand(sql, sqlParameters.ToArray());
                }

                return RedirectToAction("Index", "Home");
            }

            this.ViewBag.selectedRows = selectedRows;
            return View(vm);
        }
    }
}
