/*
 * Stages, reissues and clears a pending command on Computer rows, limited to the computers of the
 * session's group. Each POST action takes its targets either from one computerId or from the
 * selected rows that an earlier request left in TempData. It joins those ids with the group's
 * computers, rewrites the command columns of every match and saves once, then redirects to the
 * client detail page or to home. Send stores the checked settings as JSON, Retry gives existing
 * commands a fresh code, and Clear nulls every command column. The database context lives as long
 * as the controller and is released in Dispose.
 */
using ScreenInStyleServer.Extensions;
using ScreenInStyleServer.Models;
using ScreenInStyleServer.Resources;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using log4net;
using System;
using Newtonsoft.Json;

namespace ScreenInStyleServer.Controllers
{
    [Authorize]
    [CheckSessionFilter]
    public class ComputerCommandController : Controller
    {
        // データベースコンテキスト生成
        private ScreenInStyleDatabaseEntities db = new ScreenInStyleDatabaseEntities();

        // Log4net SQL用ロガー
        private ILog loggerSql = LogManager.GetLogger("App_2");

        // コンストラクタ
        public ComputerCommandController()
        {
            // log4net SQLログ設定
            if (loggerSql.IsDebugEnabled)
            {
                // Every SQL statement that Entity Framework runs is sent to the debug logger, but
                // only if debug level was enabled when the controller was constructed.
                db.Database.Log = s => loggerSql.Debug(s);
            }
        }

        // GET: ComputerCommand/Send
        public ActionResult Send(int? computerId)
        {
            AppConfigViewModel appConfig = new AppConfigViewModel();
            // The POST action reads these keys by indexer, so a posted dictionary that lacks any
            // of them throws KeyNotFoundException; all three start unchecked.
            Dictionary<string, bool> checkBoxInfo = new Dictionary<string, bool>()
            {
                { "Power", false },
                { "PowerTimer", false },
                { "MultiMonitorSync", false }
            };

            // Runs before the view is built, on the same model and dictionary that are handed to
            // the view below.
            AppConfigViewModel.InitializeAppConfig(appConfig, checkBoxInfo);

            ViewBag.checkBoxInfo = checkBoxInfo;

            ViewBag.computerId = computerId;

            return View(appConfig);
        }

        // POST: ComputerCommand/Send/
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Send(
            AppConfigViewModel appConfig, 
            Dictionary<string, bool> checkBoxInfo, 
            int? computerId)
        {
            // Reading TempData marks the entry for removal, so it has to be stored again further
            // down if this request redisplays the form; the cast yields null when the entry is
            // absent.
            IEnumerable<SelectedRowViewModel> selectedRows = (IEnumerable<SelectedRowViewModel>)TempData["selectedRows"];

            // チェックが入っている項目が一つも無い場合はエラー
            int numberOfCheckedItems = checkBoxInfo.Where(c => c.Value).Count();
            // Adds an error but does not return early, so any setting-specific errors below are
            // collected as well and shown together.
            if (numberOfCheckedItems == 0 )
            {
                ModelState.AddModelError("", MonitorConfigViewModelMessage.NoItemSelected);
            }

            // 電源設定に関するチェック
            if (checkBoxInfo["Power"] && 
                !AppConfigViewModel.ValidateLockWindowsAndRelatedItems(appConfig))
            {
                ModelState.AddModelError("", AppConfigViewModelMessage.CheckLockAndRelatedItems);
            }
            // 電源タイマー設定に関するチェック
            if (checkBoxInfo["PowerTimer"])
            {
                if (!AppConfigViewModel.ValidateSleepTimerAndMonitorOffTimer(appConfig))
                {
                    ModelState.AddModelError("", AppConfigViewModelMessage.CheckSleepTimerAndMonitorOffTimer);
                }
                if (!AppConfigViewModel.ValidateSleepTimerAndLockTimer(appConfig))
                {
                    ModelState.AddModelError("", AppConfigViewModelMessage.CheckSleepTimerAndLockTimer);
                }
            }
            // マルチモニター同期設定に関するチェック
            if (checkBoxInfo["MultiMonitorSync"] &&
                !AppConfigViewModel.ValidateBrightnessAndAutoEcoView(appConfig))
            {
                ModelState.AddModelError("", AppConfigViewModelMessage.CheckBrightnessAndAutoEcoView);
            }

            // Also false when model binding itself failed, not only when one of the checks above
            // added an error.
            if (ModelState.IsValid)
            {
                // 値に変更がないアイテムをNULLにセット
                AppConfigViewModel.NullifyUnchangedItemsOfAppConfig(appConfig, checkBoxInfo);

                // 単独Computer用の特別処理
                if (computerId != null)
                {
                    // A single computerId replaces any rows taken from TempData, so the
                    // detail-page path never touches a bulk selection.
                    selectedRows = new List<SelectedRowViewModel>()
                        {
                            new SelectedRowViewModel()
                            {
                                ComputerId = computerId
                            }
                        };
                }

                // Reached when neither a computerId nor a TempData entry is present, for example
                // after the entry was already read by an earlier request.
                if (selectedRows == null)
                {
                    return HttpNotFound();
                }

                // グループIDで対象を絞る
                int groupId = (int)Session["groupId"];
                // Still an unexecuted query; the group filter and the join below run as one
                // database query when the loop enumerates it.
                var computersOfGroup = db.Computers.Where(c => c.GroupId == groupId);

                var targetComputerIds = selectedRows.OrderBy(r => r.ComputerId).Select(row => row.ComputerId);
                // Ids that do not belong to the session's group have no partner in the join, so
                // they are dropped without an error; a duplicated id yields the same tracked
                // entity twice, and the second pass overwrites its command code.
                var targetComputers = computersOfGroup.Join
                    (targetComputerIds,
                      c => c.Id,
                      id => id ,
                      (c,id) => c);

                // 日付キーを生成する
                DateTime currentDate = DateTime.Now;
                // One generator serves the whole loop, so each computer gets its own random
                // segment in the code.
                var rand = new Random();
                // The format gives a 15-character key of date digits, a hyphen and time digits,
                // shared by every computer in this request.
                String dateKey = currentDate.ToString("yyyyMMdd-HHmmss");

                // 設定値からNULLの値のものを除きJSON文字列に変換する
                var jsonSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
                // Serialized once and copied to every target; properties left null are omitted
                // from the JSON entirely rather than written as null.
                string jsonCommandParameter = JsonConvert.SerializeObject(appConfig, jsonSettings);

                foreach (Computer computer in targetComputers)
                {
                    // Set on every computer that receives a Send command; Retry and Clear leave
                    // this flag unchanged.
                    computer.Protected = true;

                    computer.CommandMasterUpdated = null;

                    computer.CommandParameter = jsonCommandParameter;

                    // ユニークキーを「キー日付-指示種別-乱数値-Id」で生成する
                    computer.CommandIssued = currentDate;
                    // The middle 1 marks a Send; rand.Next(99999) gives 0 to 99998 padded to five
                    // digits, and the Id is padded to ten, so random 42 and Id 123 end the code
                    // with "-1-00042-0000000123".
                    computer.CommandCode = String.Format("{0}-1-{1:00000}-{2:0000000000}",
                        dateKey,
                        rand.Next(99999),
                        computer.Id
                        );
                    // Resets the status and erases the completion time and error data of any
                    // earlier command, so old results are not reported against the new code.
                    computer.CommandStatus = AppConst.CommandStatus.NotSent;
                    computer.CommandCompleted = null;
                    computer.CommandErrorDetails = null;
                    computer.CommandErrorCount = null;

                    computer.Updated = currentDate;
                }
                
                // A single SaveChanges commits every target together; when nothing matched it
                // saves nothing and still redirects.
                db.SaveChanges();

                // 単独Computer用の特別処理
                if (computerId != null)
                {
                    // Returns to the page of the single computer the command was issued from.
                    return RedirectToAction("Detail",
                        "Client",
                        new { id = (int)computerId });
                }
                else
                {   
                    return RedirectToAction("Index", "Home");
                }
            }

            // Puts the selection back so the redisplayed form can be posted again without losing
            // its targets.
            if (selectedRows != null)
            {
                TempData["selectedRows"] = selectedRows;
            }

            ViewBag.computerId = computerId;

            // チェックボックス情報が変更の可能性があるので
            // 引数のほうに概要情報をセットする
            AppConfigViewModel.InitializeAppConfig(appConfig, checkBoxInfo);
            // Replaced after the call above so the view receives the dictionary in its current
            // state.
            ViewBag.checkBoxInfo = checkBoxInfo;

            return View(appConfig);
        }



        // GET: ComputerCommand/Retry
        public ActionResult Retry(int? computerId)
        {
            // The GET only passes the id through; the targets are resolved when the form is
            // posted.
            ViewBag.computerId = computerId;

            return View();
        }

        // POST: ComputerCommand/Retry/
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Retry(int? computerId, bool? dummy)
        {
            // Same TempData handover as in Send; there are no extra checks here, so ModelState
            // reflects only binding errors.
            IEnumerable<SelectedRowViewModel> selectedRows = (IEnumerable<SelectedRowViewModel>)TempData["selectedRows"];

            if (ModelState.IsValid)
            {
                // 単独Computer用の特別処理
                if (computerId != null)
                {
                    // As in Send, a single computer id takes precedence over a bulk selection.
                    selectedRows = new List<SelectedRowViewModel>()
                        {
                            new SelectedRowViewModel()
                            {
                                ComputerId = computerId
                            }
                        };
                }

                if (selectedRows == null)
                {
                    return HttpNotFound();
                }

                // グループIDで対象を絞る
                int groupId = (int)Session["groupId"];
                var computersOfGroup = db.Computers.Where(c => c.GroupId == groupId);

                var targetComputerIds = selectedRows.OrderBy(r => r.ComputerId).Select(row => row.ComputerId);
                // Computers that never had a command or were cleared have a null CommandCode and
                // are skipped, so Retry never creates a command from nothing.
                var targetComputers = computersOfGroup.Join
                    (targetComputerIds,
                      c => c.Id,
                      id => id,
                      (c, id) => c)
                      .Where(m => m.CommandCode != null);

                // 日付キーを生成する
                DateTime currentDate = DateTime.Now;
                var rand = new Random();
                String dateKey = currentDate.ToString("yyyyMMdd-HHmmss");

                foreach (Computer computer in targetComputers)
                {
                    // CommandParameter is left as it was, so the earlier settings are issued again
                    // under the new code and timestamp.
                    computer.CommandIssued = currentDate;

                    // ユニークキーを「キー日付-指示種別-乱数値-Id」で生成する
                    computer.CommandCode = String.Format("{0}-2-{1:00000}-{2:0000000000}",
                        dateKey,
                        rand.Next(99999),
                        computer.Id
                        );
                    // The middle 2 in the code above marks a Retry; status and error fields are
                    // reset exactly as Send does.
                    computer.CommandStatus = AppConst.CommandStatus.NotSent;
                    computer.CommandCompleted = null;
                    computer.CommandErrorDetails = null;
                    computer.CommandErrorCount = null;

                    computer.Updated = currentDate;
                }
                
                db.SaveChanges();

                // 単独Computer用の特別処理
                if (computerId != null)
                {
                    return RedirectToAction("Detail",
                        "Client",
                        new { id = (int)computerId });
                }
                else
                {
                    return RedirectToAction("Index", "Home");
                }
            }
            
            if (selectedRows != null)
            {
                TempData["selectedRows"] = selectedRows;
            }

            ViewBag.computerId = computerId;

            return View();
        }



        // GET: ComputerCommand/Clear
        public ActionResult Clear(int? monitorId, int? computerId)
        {
            ViewBag.computerId = computerId;

            return View();
        }

        // POST: ComputerCommand/Clear/
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Clear(int? computerId, bool? dummy)
        {
            // Taken from TempData like the other POST actions and restored further down if the
            // form is redisplayed.
            IEnumerable<SelectedRowViewModel> selectedRows = (IEnumerable<SelectedRowViewModel>)TempData["selectedRows"];

            if (ModelState.IsValid)
            {
                // 単独Computer用の特別処理
                if (computerId != null)
                {
                    selectedRows = new List<SelectedRowViewModel>()
                        {
                            new SelectedRowViewModel()
                            {
                                ComputerId = computerId
                            }
                        };
                }

                if (selectedRows == null)
                {
                    return HttpNotFound();
                }

                // グループIDで対象を絞る
                int groupId = (int)Session["groupId"];
                var computersOfGroup = db.Computers.Where(c => c.GroupId == groupId);

                var targetComputerIds = selectedRows.OrderBy(r => r.ComputerId).Select(row => row.ComputerId);
                var targetComputers = computersOfGroup.Join
                    (targetComputerIds,
                      c => c.Id,
                      id => id,
                      (c, id) => c);

                // One timestamp is used for every cleared row.
                DateTime currentDate = DateTime.Now;

                foreach (Computer computer in targetComputers)
                {
                    // Nulls every command column, including the parameter, so Detail returns not
                    // found for this computer until a new Send.
                    computer.CommandParameter = null;
                    computer.CommandCode = null;
                    computer.CommandIssued = null;

                    computer.CommandMasterUpdated = null;
                    computer.CommandStatus = null;
                    computer.CommandCompleted = null;

                    computer.CommandErrorDetails = null;
                    computer.CommandErrorCount = null;

                    computer.Updated = currentDate;
                }
                
                // All cleared rows are committed in one call.
                db.SaveChanges();

                // 単独Computer用の特別処理
                if (computerId != null)
                {
                    return RedirectToAction("Detail",
                        "Client",
                        new { id = (int)computerId });
                }
                else
                {
                    return RedirectToAction("Index", "Home");
                }
            }

            if (selectedRows != null)
            {
                TempData["selectedRows"] = selectedRows;
            }

            ViewBag.computerId = computerId;            
            
            return View();
        }


        // GET: ComputerCommand/Detail/5
        public ActionResult Detail(int? computerId, [Bind(Prefix = "n")] int? page, bool? fromClient)
        {
            // Without an id there is no computer to look up.
            if (computerId == null)
            {
                return HttpNotFound();
            }

            // グループIDで対象を絞る
            int groupId = (int)Session["groupId"];

            // Find searches by primary key across all groups, so the group is checked separately
            // afterwards.
            Computer computer = db.Computers.Find(computerId);
            // A computer from another group answers with the same not-found result as a missing
            // one, and so does a computer that has no command parameter to show.
            if (computer == null || 
                computer.GroupId != groupId ||
                computer.CommandParameter == null)
            {
                return HttpNotFound();
            }
            if (page != null)
            {
                // Stored only for the next request, so the page number survives one redirect or
                // navigation back to the list.
                TempData["page"] = page;
            }

            ViewBag.computer = computer;
            ViewBag.computerId = computerId;
            // Passed to the view as is; a null value is possible when the query string omits it.
            ViewBag.fromClient = fromClient;
            return View();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The context is created with the controller, so it is released together with the
                // controller.
                db.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
