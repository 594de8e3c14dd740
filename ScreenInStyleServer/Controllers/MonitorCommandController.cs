/*
 * Lets an authenticated user queue a monitor settings command, issue it again, clear it or view
 * it, by writing command fields onto Monitor rows that belong to the session's group. The monitors
 * come either from a single monitorId or from SelectedRowViewModel rows left in TempData under
 * "selectedRows", and a given monitorId replaces that TempData selection. For Send, a dictionary
 * of checkbox flags drives each step: InitMonitorConfig fills defaults for unticked groups for
 * display, the POST validates ticked groups, PreProcessMonitorConfig nulls unticked groups so they
 * drop out of the stored JSON, and NormalizeAutoEcoViewAdvancedSettings rescales the auto eco view
 * values for each monitor's model. Every write ends with a single SaveChanges and a redirect to
 * the client detail page when computerId is given, else to the home page.
 */
using log4net;
using Newtonsoft.Json;
using ScreenInStyleServer.Extensions;
using ScreenInStyleServer.Models;
using ScreenInStyleServer.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Web.Mvc;

namespace ScreenInStyleServer.Controllers
{
    /// <summary>
    /// Authorize turns away unauthenticated requests before any action runs; the actions also
    /// expect Session["groupId"] to hold an int, because the unboxing cast throws otherwise.
    /// </summary>
    [Authorize]
    [CheckSessionFilter]
    public class MonitorCommandController : Controller
    {
        /// <summary>
        /// 操作用データベースインスタンス
        /// </summary>
        private ScreenInStyleDatabaseEntities db = new ScreenInStyleDatabaseEntities();

        /// <summary>
        /// SQL用ロガー
        /// </summary>
        private readonly ILog loggerSql = LogManager.GetLogger("App_2");

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public MonitorCommandController()
        {
            // The SQL hook is attached only if debug logging is on when the controller is built,
            // so raising the log level later does not affect an instance that already exists.
            if (this.loggerSql.IsDebugEnabled)
            {
                // Each SQL text that Entity Framework runs through this context is written to the
                // SQL logger at debug level.
                this.db.Database.Log = sql =>
                {
                    this.loggerSql.Debug(sql);
                };
            }
        }

        /// <summary>
        /// 表示トリガー操作画面を表示するアクションメソッド
        /// </summary>
        /// <param name="monitorId">モニタアイテム<see cref="Monitor"/>のID</param>
        /// <returns><see cref="ViewResult"/>のインスタンス</returns>
        public ActionResult Send(int? monitorId, int? computerId)
        {
            // The gamma options offered depend on this model; with no monitorId it looks at the
            // TempData selection without consuming it.
            string model = this.GetModelForGamma(monitorId);
            MonitorConfigViewModel monitorConfig = new MonitorConfigViewModel();
            // All flags start false, so the call below gives every group its default and the form
            // opens with no group ticked.
            var checkBoxInfo = this.getCheckBoxInfo();

            this.InitMonitorConfig(monitorConfig, checkBoxInfo);
            ViewBag.checkBoxInfo = checkBoxInfo;
            ViewBag.monitorId = monitorId;
            ViewBag.computerId = computerId;
            // getGammaList receives "" for a mixed or missing selection and null for an unknown
            // monitorId.
            ViewBag.gammaList = MonitorConfigViewModel.getGammaList(model);
            return this.View(monitorConfig);
        }
        /// <summary>
        /// チェックボックス情報
        /// </summary>
        /// <returns><see cref="ViewResult"/>のインスタンス</returns>
        private Dictionary<string, bool> getCheckBoxInfo()
        {
            // Defines the full set of checkbox keys, each false; a new dictionary is built on each
            // call, so callers may add to or change it. The GET uses it as the all-unticked start,
            // and the POST uses it to add keys the form did not send.
            return new Dictionary<string, bool>
            {
                {"ColorMode" , false},
                {"Brightness" , false},
                {"Contrast" , false},
                {"Temperature" , false},
                {"Gamma" , false},
                {"AutoEcoView" , false},
                {"AutoEcoViewAdvancedSettings" , false},
                {"EcoViewOptimizer" , false},
                {"EcoViewSense" , false},
                {"EcoViewSenseAdvancedSettings" , false},
                {"KeyLock" , false}
            };
        }

        /// <summary>
        /// 表示トリガー操作の新規作成、実行を行うアクションメソッド
        /// </summary>
        /// <param name="monitorConfig">モニタ設定画面の<see cref="MonitorConfigViewModel"/>のインスタンス</param>
        /// <param name="monitorId">モニタアイテム<see cref="Monitor"/>のID</param>
        /// <returns><see cref="ViewResult"/>のインスタンス</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Send(MonitorConfigViewModel monitorConfig, Dictionary<string, bool> checkBoxInfo, int? computerId, int? monitorId)
        {
            // Reading TempData marks "selectedRows" for removal at the end of the request, which
            // is why the error branch stores it again.
            IEnumerable<SelectedRowViewModel> selectedRows = (IEnumerable<SelectedRowViewModel>)this.TempData["selectedRows"];

            // This count runs before missing keys are filled in and counts only ticked entries, so
            // a post with no ticked box gets the NoItemSelected error.
            if (checkBoxInfo.
                Where(c => c.Value)
                .Count() == 0)
            {
                this.ModelState.AddModelError("", MonitorConfigViewModelMessage.NoItemSelected);
            }

            // Adds each key the form left out as false; the indexer reads below would throw
            // KeyNotFoundException for any absent key.
            foreach (var kv in this.getCheckBoxInfo())
            {
                if (!checkBoxInfo.ContainsKey(kv.Key)){
                    checkBoxInfo.Add(kv.Key, kv.Value);
                }
            }

            // A ticked group must carry a value; a blank field leaves the nullable property empty
            // and produces an Invalid message naming the field.
            if (checkBoxInfo["Brightness"])
            {
                if (!monitorConfig.Brightness.HasValue)
                {
                    this.ModelState.AddModelError("", string.Format(ModelMessage.Invalid, CombinedDataViewModelMessage.Brightness));
                }
            }

            if (checkBoxInfo["Contrast"])
            {
                if (!monitorConfig.Contrast.HasValue)
                {
                    this.ModelState.AddModelError("", string.Format(ModelMessage.Invalid, CombinedDataViewModelMessage.Contrast));
                }
            }

            // Both advanced brightness points are required when the advanced settings are ticked,
            // and each missing one adds its own error.
            if (checkBoxInfo["AutoEcoViewAdvancedSettings"])
            {
                if (!monitorConfig.AutoEcoViewMaxPointBrightness.HasValue)
                {
                    this.ModelState.AddModelError("", string.Format(ModelMessage.Invalid, CombinedDataViewModelMessage.AutoEcoViewMaxPointBrightness));
                }
            }

            if (checkBoxInfo["AutoEcoViewAdvancedSettings"])
            {
                if (!monitorConfig.AutoEcoViewMinPointBrightness.HasValue)
                {
                    this.ModelState.AddModelError("", string.Format(ModelMessage.Invalid, CombinedDataViewModelMessage.AutoEcoViewMinPointBrightness));
                }
            }

            // Fails when colour mode, brightness and auto eco view are all ticked and auto eco
            // view is switched on.
            if (checkBoxInfo["ColorMode"] && checkBoxInfo["Brightness"] && checkBoxInfo["AutoEcoView"])
            {
                // カラーモードとブライトネスのチェックボックスに値が入っていて、カラーモードの値が調光可(０)のときは、オートエコービュー不可
                if (monitorConfig.AutoEcoView.HasValue)
                {
                    if (monitorConfig.AutoEcoView.Value)
                    {
                        this.ModelState.AddModelError("", MonitorConfigViewModelMessage.CheckAutoEcoViewAndBrightness);
                    }
                }
            }

            if (checkBoxInfo["ColorMode"])
            {
                // カラーモードのチェックボックスに値が入っていて、カラーモードが画質（ｓＲＧＢ）もしくは、高輝度（ＥＶ表示（ｓＲＧＢ））のとき、オートエコービュー不可
                if (monitorConfig.ColorMode.HasValue)
                {
                    // Colour modes 2 and 8 cannot be combined with auto eco view, nor (below)
                    // with the eco view optimizer.
                    if (monitorConfig.ColorMode.Value == 2 ||
                        monitorConfig.ColorMode.Value == 8)
                    {
                        // The test is on the AutoEcoView checkbox, not its value, so ticking it
                        // with auto eco view switched off still fails with colour mode 2 or 8.
                        if (checkBoxInfo["AutoEcoView"])
                        {
                            this.ModelState.AddModelError("", MonitorConfigViewModelMessage.CheckColorModeAndAutoEcoView);
                        }
                    }
                }
            }

            if (checkBoxInfo["ColorMode"])
            {
                // カラーモードのチェックボックスに値が入っていて、カラーモードが画質（ｓＲＧＢ）もしくは、高輝度（ＥＶ表示（ｓＲＧＢ））の場合、エコビューオプティマイザー入り不可
                if (monitorConfig.ColorMode.HasValue)
                {
                    // Same colour mode values as above; here a ticked EcoViewOptimizer box is
                    // enough to fail, whatever its value.
                    if (monitorConfig.ColorMode.Value == 2 ||
                        monitorConfig.ColorMode.Value == 8)
                    {
                        if (checkBoxInfo["EcoViewOptimizer"])
                        {
                            this.ModelState.AddModelError("", MonitorConfigViewModelMessage.CheckColorModeAndEcoViewOptimizer);
                        }
                    }
                }
            }
            // The range rule applies only when auto eco view is ticked and on and its advanced
            // settings are ticked. Example: max 50 and min 45 differ by 5, under 10, so the send
            // fails; the defaults 100 and 5 differ by 95 and pass.
            if (checkBoxInfo["AutoEcoView"])
            {
                if (monitorConfig.AutoEcoView.HasValue)
                {
                    // オートエコービューのチェックボックスに値が入っていて、オートエコービューが有効(0)で、オートエコービューの詳細設定の全てのチェックボックスに値が入っている場合、
                    // 最大ポイント輝度値 - 最小ポイント輝度値が １０未満 は不可
                    if (monitorConfig.AutoEcoView.Value && checkBoxInfo["AutoEcoViewAdvancedSettings"])
                    {
                        if (monitorConfig.AutoEcoViewMaxPointBrightness.HasValue)
                        {
                            if (monitorConfig.AutoEcoViewMinPointBrightness.HasValue)
                            {
                                if (monitorConfig.AutoEcoViewMaxPointBrightness.Value - monitorConfig.AutoEcoViewMinPointBrightness.Value < 10)
                                {
                                    this.ModelState.AddModelError("", MonitorConfigViewModelMessage.CheckAutoEcoViewAdvancedSettings);
                                }
                            }
                        }
                    }
                }
            }


            // Every rule above only adds errors, so the user sees all failing rules at once rather
            // than only the first.
            if (this.ModelState.IsValid)
            {
                // Nulls each unticked group so those properties are left out of the JSON written
                // below.
                this.PreProcessMonitorConfig(monitorConfig, checkBoxInfo);
                // セッション上に選択行情報が保存されていない場合にはモニタのIDを選択対象にする
                if (monitorId.HasValue)
                {
                    // A monitorId, when present, replaces any selection TempData supplied, so a
                    // single-monitor send ignores an earlier multi-row selection.
                    selectedRows = new List<SelectedRowViewModel>() {
                        new SelectedRowViewModel{
                            MonitorId = monitorId.Value,
                        }
                    };
                }

                // モニタアイテムのIDが存在しない場合には異常終了する
                if (selectedRows == null)
                {
                    // Reached only when there is neither a monitorId nor a TempData selection, for
                    // example when the TempData entry was already consumed by an earlier request.
                    return this.HttpNotFound();
                }

                // 管理できるモニタを限定する条件
                int groupId = (int)Session["groupId"];

                // 管理対象モニタ検索用
                var selectedIds =
                    from row in selectedRows
                    orderby row.MonitorId
                    select row.MonitorId;

                // 管理対象モニタ
                var monitors =
                    from m in this.db.Monitors
                    where m.GroupId == groupId
                    join id in selectedIds on m.Id equals id
                    select m;

                // 表示トリガー操作アイテム共通のプロパティ値を設定
                var now = DateTime.Now;
                // One Random per request supplies the middle part of each command code;
                // Next(99999) yields 0 to 99998.
                Random rand = new Random();
                // Every monitor in one send shares this seconds-resolution local timestamp and the
                // same issue time; the id suffix keeps their codes apart.
                var dt = now.ToString("yyyyMMdd-HHmmss");
                // Enumerating runs the query, which returns only monitors whose Id is selected and
                // whose GroupId matches the session's group, so ids from another group are skipped
                // without an error.
                foreach (var monitor in monitors)
                {
                    // 未対応機種は設定を行わない
                    if (!AppConst.MonitorCapabilities.ContainsKey(monitor.Model))
                    {
                        // Monitors whose model has a capability entry are always configured;
                        // others only when Supported is true, and a null Supported counts as
                        // unsupported.
                        if (!monitor.Supported.HasValue)
                        {
                            continue;
                        }
                        if (!monitor.Supported.Value)
                        {
                            continue;
                        }
                    }

                    // Each monitor gets its own instance stamped with its Model and Serial,
                    // because the normalization below chooses its rules by model and changes the
                    // brightness values.
                    MonitorConfigViewModel sentMonitorConfig = MonitorConfigViewModel.GetInstance(monitorConfig);
                    sentMonitorConfig.Model = monitor.Model;
                    sentMonitorConfig.Serial = monitor.Serial;
                    this.NormalizeAutoEcoViewAdvancedSettings(monitor, sentMonitorConfig);

                    // NullValueHandling.Ignore omits every null property, so groups nulled by
                    // PreProcessMonitorConfig or by normalization are absent from the stored
                    // parameter rather than written as null.
                    monitor.CommandParameter = JsonConvert.SerializeObject(sentMonitorConfig, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });
                    // The code is the timestamp, "1" for a send, the random number padded to five
                    // digits and the monitor id padded to ten; random 42 for monitor 7 ends in
                    // "-1-00042-0000000007".
                    monitor.CommandCode = string.Format("{0}-1-{1:00000}-{2:0000000000}", dt, rand.Next(99999), monitor.Id);
                    monitor.CommandIssued = now;
                    // Resetting the status to NotSent and clearing completion and detail fields
                    // makes the monitor show a fresh pending command even if an earlier one had
                    // finished or failed.
                    monitor.CommandStatus = AppConst.CommandStatus.NotSent;
                    monitor.CommandCompleted = null;
                    monitor.CommandErrorDetails = null;
                    monitor.CommandInfoDetails = null;
                    monitor.Updated = now;
                }

                // The tracked changes to all monitors are written by this one call after the loop.
                this.db.SaveChanges();

                // リダイレクト先を決める
                if (computerId.HasValue)
                {
                    return this.RedirectToAction("Detail", "Client", new { id = computerId.Value });
                }
                else
                {
                    return this.RedirectToAction("Index", "Home");
                }
            }
            else
            {
                if (selectedRows != null)
                {
                    // モデル検証時にエラーが発生した場合にも、ステートをリテインしておいて、すぐに再検証のための再送信に利用できるようにしておく
                    this.TempData["selectedRows"] = selectedRows;
                }

                if (monitorId.HasValue)
                {
                    // The ids go back to the view so the redisplayed form carries the same monitor
                    // and client as the first display.
                    ViewBag.monitorId = monitorId.Value;
                }

                if (computerId.HasValue)
                {
                    ViewBag.computerId = computerId.Value;
                }

                // On failure, unticked groups get their defaults back while ticked groups keep the
                // posted values, so the form shows what the user entered.
                this.InitMonitorConfig(monitorConfig, checkBoxInfo);
                ViewBag.checkBoxInfo = checkBoxInfo;
                // Recomputed after the selection was stored again above; with no monitorId, Peek
                // reads that stored value.
                string model = this.GetModelForGamma(monitorId);                
                ViewBag.gammaList = MonitorConfigViewModel.getGammaList(model);

                return this.View(monitorConfig);
            }
        }

        /// <summary>
        /// Shows the confirmation page for issuing an existing command again; it only passes the
        /// two ids to the view.
        /// </summary>
        public ActionResult Retry(int? monitorId, int? computerId)
        {
            ViewBag.monitorId = monitorId;
            ViewBag.computerId = computerId;

            return this.View();
        }

        /// <summary>
        /// The extra bool? parameter gives this POST a signature distinct from the GET overload
        /// with the same two ids, as C# overloads require.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Retry(int? computerId, int? monitorId, bool? dummy)
        {
            IEnumerable<SelectedRowViewModel> selectedRows = (IEnumerable<SelectedRowViewModel>)this.TempData["selectedRows"];

            if (this.ModelState.IsValid)
            {
                // セッション上に選択行情報が保存されていない場合にはモニタのIDを選択対象にする
                if (monitorId.HasValue)
                {
                    // As in Send, a monitorId overrides the TempData selection.
                    selectedRows = new List<SelectedRowViewModel>() {
                        new SelectedRowViewModel{
                            MonitorId = monitorId.Value,
                        }
                    };
                }

                // モニタアイテムのIDが存在しない場合には異常終了する
                if (selectedRows == null)
                {
                    return this.HttpNotFound();
                }

                // 管理できるモニタを限定する条件
                int groupId = (int)Session["groupId"];

                // 管理対象モニタ検索用
                var selectedIds =
                    from row in selectedRows
                    orderby row.MonitorId
                    select row.MonitorId;

                // 管理対象モニタ
                var monitors = (
                    from m in this.db.Monitors
                    where m.GroupId == groupId
                    join id in selectedIds on m.Id equals id
                    select m)
                    .Where(m => m.CommandCode != null);

                // 表示トリガー操作アイテム共通のプロパティ値を設定
                var now = DateTime.Now;
                Random rand = new Random();
                var date = now.ToString("yyyyMMdd-HHmmss");
                // Only monitors that already hold a CommandCode are issued again, so selected
                // monitors without a command, or with a cleared one, stay as they are.
                foreach (var monitor in monitors)
                {
                    monitor.CommandIssued = now;
                    // "2" marks a repeat issue; CommandParameter is left untouched, so the same
                    // settings go out again under a new code and status.
                    monitor.CommandCode = string.Format("{0}-2-{1:00000}-{2:0000000000}", date, rand.Next(99999), monitor.Id);
                    monitor.CommandStatus = AppConst.CommandStatus.NotSent;
                    monitor.CommandCompleted = null;
                    monitor.CommandErrorDetails = null;
                    monitor.CommandInfoDetails = null;
                    monitor.Updated = now;
                }

                this.db.SaveChanges();

                // リダイレクト先を決める
                if (computerId.HasValue)
                {
                    return this.RedirectToAction("Detail", "Client", new { id = computerId.Value });
                }
                else
                {
                    return this.RedirectToAction("Index", "Home");
                }
            }
            else
            {
                if (selectedRows != null)
                {
                    // モデル検証時にエラーが発生した場合にも、ステートをリテインしておいて、すぐに再検証のための再送信に利用できるようにしておく
                    this.TempData["selectedRows"] = selectedRows;
                }

                if (monitorId.HasValue)
                {
                    ViewBag.monitorId = monitorId.Value;
                }

                if (computerId.HasValue)
                {
                    ViewBag.computerId = computerId.Value;
                }

                return this.View();
            }
        }

        /// <summary>
        /// Shows the confirmation page for clearing a command; it only passes the two ids to the
        /// view.
        /// </summary>
        public ActionResult Clear(int? monitorId, int? computerId)
        {
            ViewBag.monitorId = monitorId;
            ViewBag.computerId = computerId;

            return this.View();
        }

        /// <summary>
        /// The extra bool? parameter separates this POST from the GET overload, which takes the
        /// same two ids.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Clear(int? monitorId, int? computerId, bool? dummy)
        {
            IEnumerable<SelectedRowViewModel> selectedRows = (IEnumerable<SelectedRowViewModel>)this.TempData["selectedRows"];

            if (this.ModelState.IsValid)
            {
                // セッション上に選択行情報が保存されていない場合にはモニタのIDを選択対象にする
                if (monitorId.HasValue)
                {
                    selectedRows = new List<SelectedRowViewModel>() {
                        new SelectedRowViewModel{
                            MonitorId = monitorId.Value,
                        }
                    };
                }

                // モニタアイテムのIDが存在しない場合には異常終了する
                if (selectedRows == null)
                {
                    return this.HttpNotFound();
                }

                // 管理できるモニタを限定する条件
                int groupId = (int)Session["groupId"];

                // 管理対象モニタ検索用
                var selectedIds =
                    from row in selectedRows
                    orderby row.MonitorId
                    select row.MonitorId;

                // 管理対象モニタ
                var monitors =
                    from m in this.db.Monitors
                    where m.GroupId == groupId
                    join id in selectedIds on m.Id equals id
                    select m;

                // 表示トリガー操作アイテム共通のプロパティ値を設定
                var now = DateTime.Now;
                // Clearing nulls every command field including CommandParameter, which makes
                // Detail answer 404 for these monitors afterwards; only Updated gets the current
                // time.
                foreach (var monitor in monitors)
                {
                    monitor.CommandParameter = null;
                    monitor.CommandCode = null;
                    monitor.CommandIssued = null;
                    monitor.CommandStatus = null;
                    monitor.CommandCompleted = null;
                    monitor.CommandErrorDetails = null;
                    monitor.CommandInfoDetails = null;
                    monitor.Updated = now;
                }

                this.db.SaveChanges();

                // リダイレクト先を決める
                if (computerId.HasValue)
                {
                    return this.RedirectToAction("Detail", "Client", new { id = computerId.Value });
                }
                else
                {
                    return this.RedirectToAction("Index", "Home");
                }
            }
            else
            {
                if (selectedRows != null)
                {
                    // モデル検証時にエラーが発生した場合にも、ステートをリテインしておいて、すぐに再検証のための再送信に利用できるようにしておく
                    this.TempData["selectedRows"] = selectedRows;
                }

                if (monitorId.HasValue)
                {
                    ViewBag.monitorId = monitorId.Value;
                }

                if (computerId.HasValue)
                {
                    ViewBag.computerId = computerId.Value;
                }

                return this.View();
            }
        }



        /// <summary>
        /// 表示トリガー操作の詳細を表示するアクションメソッド
        /// </summary>
        /// <returns><see cref="ViewResult"/>のインスタンス</returns>
        public ActionResult Detail(int? monitorId, int? computerId, [Bind(Prefix = "n")] int? page, bool? fromClient)
        {
            // Detail needs an explicit monitorId and does not fall back to a TempData selection.
            if (!monitorId.HasValue)
            {
                return this.HttpNotFound();
            }

            // 管理できるモニタを限定する条件
            int groupId = (int)this.Session["groupId"];

            // モニタアイテムの取得と、アクセス可能なグループのモニタか判定
            var monitor = this.db.Monitors.Find(monitorId);
            // An unknown id, a monitor of another group and a monitor with no command parameter
            // all get the same 404.
            if (monitor == null || monitor.GroupId != groupId || monitor.CommandParameter == null)
            {
                return this.HttpNotFound();
            }

            // ページ情報をリテインする
            if (page != null)
            {
                // The page number, bound from the query field "n", is kept in TempData so a later
                // request can read it back.
                TempData["page"] = page;
            }

            ViewBag.monitor = monitor;
            ViewBag.monitorId = monitorId;
            ViewBag.computerId = computerId;
            ViewBag.fromClient = fromClient;

            return this.View();
        }

        /// <summary>
        /// Returns "EV4340X" only when every selected monitor is that model. An unknown id counts
        /// as a non-match. An empty selection also yields "EV4340X", because All on an empty
        /// sequence is true; no selection at all yields "".
        /// </summary>
        private string GetModelForGamma(int? monitorId)
        {
            string model="";
            if (monitorId.HasValue){
                // Find with an unknown id returns null, so null rather than "" is passed on as the
                // model.
                Monitor monitor = this.db.Monitors.Find(monitorId);
                model = (monitor != null ? monitor.Model : null);
            } else {
                // Without monitorId this reads the selection in TempData, if any. Peek reads the
                // value without consuming it, so the POST can still read it.
                if (((IEnumerable<SelectedRowViewModel>)this.TempData.Peek("selectedRows"))
                    ?.All(m => ((db.Monitors.Find(m.MonitorId) != null ? this.db.Monitors.Find(m.MonitorId).Model : "未定") == "EV4340X")) == true)
                {
                    model = "EV4340X";
                }else{
                    // Reached when TempData holds no selection, because ?. then yields null and
                    // null == true is false, or when any selected monitor has another model or is
                    // missing.
                    model = "";
                }
            }

            return model;
        }

        /// <summary>
        /// MonitorConfigViewModelのプロパティを初期化
        /// </summary>
        /// <param name="monitorConfig">モニタ設定画面の<see cref="MonitorConfigViewModel"/>のインスタンス</param>
        private void InitMonitorConfig(MonitorConfigViewModel monitorConfig, Dictionary<string, bool> checkBoxInfo)
        {
            // Each unticked group gets a fixed default and ticked groups keep what was bound, so
            // the same method serves both the empty GET form and a failed POST.
            if(!checkBoxInfo["ColorMode"]){
                monitorConfig.ColorMode = 22;
            }
            if(!checkBoxInfo["Brightness"]){
                monitorConfig.Brightness = 70;
            }
            if(!checkBoxInfo["Contrast"]){
                monitorConfig.Contrast = 50;
            }
            if(!checkBoxInfo["Gamma"]){
                monitorConfig.Gamma = 220;
            }
            if(!checkBoxInfo["Temperature"]){
                monitorConfig.Temperature = 6500;
            }
            if(!checkBoxInfo["AutoEcoView"]){
                monitorConfig.AutoEcoView = true;
            }
            // These defaults, 100 and 5 with levels 2 and 0, are the values that
            // NormalizeAutoEcoViewAdvancedSettings recognizes after doubling them to 200 and 10.
            if(!checkBoxInfo["AutoEcoViewAdvancedSettings"]){
                monitorConfig.AutoEcoViewMaxPointBrightness = 100;
                monitorConfig.AutoEcoViewMaxPointAmbientLightLevel = 2;
                monitorConfig.AutoEcoViewMinPointBrightness = 5;
                monitorConfig.AutoEcoViewMinPointAmbientLightLevel = 0;
            }
            if(!checkBoxInfo["EcoViewOptimizer"]){
                monitorConfig.EcoViewOptimizer = true;
            }
            if(!checkBoxInfo["EcoViewSense"]){
                monitorConfig.EcoViewSense = true;
            }
            if(!checkBoxInfo["EcoViewSenseAdvancedSettings"]){
                monitorConfig.EcoViewSenseTime = 3;
                monitorConfig.EcoViewSenseSensitivity = 2;
            }
            if(!checkBoxInfo["KeyLock"]){
                monitorConfig.KeyLock = 0;
            }
        }

        /// <summary>
        /// Blanks each property of an unticked group so the serialization in Send omits it; child
        /// settings are blanked with their parent, so unticking AutoEcoView also clears the
        /// advanced points even when the advanced box is ticked.
        /// </summary>
        private void PreProcessMonitorConfig(MonitorConfigViewModel monitorConfig, Dictionary<string, bool> checkBoxInfo)
        {
            // Without ColorMode, brightness, contrast, temperature and gamma are dropped too,
            // whatever their own boxes say, so a ticked Brightness under an unticked ColorMode is
            // not sent.
            if (!checkBoxInfo["ColorMode"])
            {
                monitorConfig.ColorMode = null;
                monitorConfig.Brightness = null;
                monitorConfig.Contrast = null;
                monitorConfig.Temperature = null;
                monitorConfig.Gamma = null;
            }
            else
            {
                if (!checkBoxInfo["Brightness"])
                {
                    monitorConfig.Brightness = null;
                }

                if (!checkBoxInfo["Contrast"])
                {
                    monitorConfig.Contrast = null;
                }

                if (!checkBoxInfo["Temperature"]) { 
                    monitorConfig.Temperature = null;
                }

                if (!checkBoxInfo["Gamma"]) {
                    monitorConfig.Gamma = null;                }
            }

            // The inflection values are cleared along with the points;
            // NormalizeAutoEcoViewAdvancedSettings fills them in again only when
            // MaxPointBrightness has a value.
            if (!checkBoxInfo["AutoEcoView"])
            {
                monitorConfig.AutoEcoView = null;
                monitorConfig.AutoEcoViewMaxPointBrightness = null;
                monitorConfig.AutoEcoViewMaxPointAmbientLightLevel = null;
                monitorConfig.AutoEcoViewMinPointBrightness = null;
                monitorConfig.AutoEcoViewMinPointAmbientLightLevel = null;
                monitorConfig.AutoEcoViewInflectionPointBrightness = null;
                monitorConfig.AutoEcoViewInflectionPointAmbientLight = null;
            }
            else
            {
                if (!checkBoxInfo["AutoEcoViewAdvancedSettings"])
                {
                    monitorConfig.AutoEcoViewMaxPointBrightness = null;
                    monitorConfig.AutoEcoViewMaxPointAmbientLightLevel = null;
                    monitorConfig.AutoEcoViewMinPointBrightness = null;
                    monitorConfig.AutoEcoViewMinPointAmbientLightLevel = null;
                    monitorConfig.AutoEcoViewInflectionPointBrightness = null;
                    monitorConfig.AutoEcoViewInflectionPointAmbientLight = null;
                }
            }

            if (!checkBoxInfo["EcoViewOptimizer"])
            {
                monitorConfig.EcoViewOptimizer = null;
            }

            // EcoViewSense follows the same parent and child pattern: sensitivity and time survive
            // only when both of its boxes are ticked.
            if (!checkBoxInfo["EcoViewSense"])
            {
                monitorConfig.EcoViewSense = null;
                monitorConfig.EcoViewSenseSensitivity = null;
                monitorConfig.EcoViewSenseTime = null;
            }
            else
            {
                if (!checkBoxInfo["EcoViewSenseAdvancedSettings"])
                {
                    monitorConfig.EcoViewSenseSensitivity = null;
                    monitorConfig.EcoViewSenseTime = null;
                }
            }

            if (!checkBoxInfo["KeyLock"])
            {
                monitorConfig.KeyLock = null;
            }
        }

        /// <summary>
        /// Converts the user's auto eco view brightness points into the values stored for one
        /// monitor, choosing by the model's capability entry and the monitor's Supported flag, and
        /// derives the inflection point. It acts only when MaxPointBrightness has a value, which
        /// after PreProcessMonitorConfig means both AutoEcoView and its advanced settings were
        /// ticked.
        /// </summary>
        private void NormalizeAutoEcoViewAdvancedSettings(Monitor monitor, MonitorConfigViewModel monitorConfig)
        {
            if (monitorConfig.AutoEcoViewMaxPointBrightness.HasValue)
            {
                if (AppConst.MonitorCapabilities.ContainsKey(monitorConfig.Model))
                {
                    // 対応機種の機能情報(MonitorCapabilities[機種])にAutoEcoViewMinPointAmbientLightが定義されていれば、旧仕様として、環境照度のレベル値を入力値とする
                    if (AppConst.MonitorCapabilities[monitorConfig.Model].AutoEcoViewMinPointAmbientLight != null)
                    {
                        // Both points are doubled, so the form defaults 100 and 5 become 200 and
                        // 10.
                        monitorConfig.AutoEcoViewMaxPointBrightness = monitorConfig.AutoEcoViewMaxPointBrightness * 2;
                        monitorConfig.AutoEcoViewMinPointBrightness = monitorConfig.AutoEcoViewMinPointBrightness * 2;
                        // Exactly the doubled form defaults take the model's own inflection values
                        // in place of a computed midpoint.
                        if (monitorConfig.AutoEcoViewMinPointAmbientLightLevel == 0 &&
                            monitorConfig.AutoEcoViewMinPointBrightness == 10 &&
                            monitorConfig.AutoEcoViewMaxPointAmbientLightLevel == 2 &&
                            monitorConfig.AutoEcoViewMaxPointBrightness == 200)
                        {
                            monitorConfig.AutoEcoViewInflectionPointAmbientLight = AppConst.MonitorCapabilities[monitorConfig.Model].AutoEcoViewInflectionPointAmbientLight;
                            monitorConfig.AutoEcoViewInflectionPointBrightness = AppConst.MonitorCapabilities[monitorConfig.Model].AutoEcoViewInflectionPointBrightness;
                        }
                        else
                        {
                            // The ambient inflection is the mean of the two capability table
                            // entries picked by the level values, so each level must be non-null
                            // for the cast and a valid index into its table.
                            monitorConfig.AutoEcoViewInflectionPointAmbientLight = (AppConst.MonitorCapabilities[monitorConfig.Model].AutoEcoViewMaxPointAmbientLight[(int)monitorConfig.AutoEcoViewMaxPointAmbientLightLevel] + AppConst.MonitorCapabilities[monitorConfig.Model].AutoEcoViewMinPointAmbientLight[(int)monitorConfig.AutoEcoViewMinPointAmbientLightLevel]) / 2;
                            // The brightness inflection is the mean of the doubled points: max 80
                            // and min 20 become 160 and 40, giving 100.
                            monitorConfig.AutoEcoViewInflectionPointBrightness = (monitorConfig.AutoEcoViewMaxPointBrightness + monitorConfig.AutoEcoViewMinPointBrightness) / 2;
                        }
                    }
                    else
                    {
                        // A capability entry without an ambient light table gets the same doubling
                        // and midpoint, with the ambient inflection fixed at 0.
                        monitorConfig.AutoEcoViewMaxPointBrightness = monitorConfig.AutoEcoViewMaxPointBrightness * 2;
                        monitorConfig.AutoEcoViewMinPointBrightness = monitorConfig.AutoEcoViewMinPointBrightness * 2;
                        monitorConfig.AutoEcoViewInflectionPointBrightness = (monitorConfig.AutoEcoViewMaxPointBrightness + monitorConfig.AutoEcoViewMinPointBrightness) / 2;
                        monitorConfig.AutoEcoViewInflectionPointAmbientLight = 0;
                    }
                }
                else
                {
                    // 未対応機種で、もしefficiency属性の値が１以上であれば、1.4.0相当のパラメータセットとする。この場合、定義されている機種は今回新規追加されたDG-LH553とEV2781のみ
                    if (monitor.Supported.HasValue)
                    {
                        if (monitor.Supported.Value)
                        {
                            // A monitor with no capability entry but Supported true is treated
                            // like the capability branch without an ambient table.
                            monitorConfig.AutoEcoViewMaxPointBrightness = monitorConfig.AutoEcoViewMaxPointBrightness * 2;
                            monitorConfig.AutoEcoViewMinPointBrightness = monitorConfig.AutoEcoViewMinPointBrightness * 2;
                            monitorConfig.AutoEcoViewInflectionPointBrightness = (monitorConfig.AutoEcoViewMaxPointBrightness + monitorConfig.AutoEcoViewMinPointBrightness) / 2;
                            monitorConfig.AutoEcoViewInflectionPointAmbientLight = 0;
                        }
                        else
                        {
                            // 未対応機種で、efficiency属性の値が０なら、確認系系真木定の値には、効果がないので、nullを入れておく
                            monitorConfig.AutoEcoViewMaxPointBrightness = null;
                            monitorConfig.AutoEcoViewMaxPointAmbientLightLevel = null;
                            monitorConfig.AutoEcoViewMinPointBrightness = null;
                            monitorConfig.AutoEcoViewMinPointAmbientLightLevel = null;
                            monitorConfig.AutoEcoViewInflectionPointBrightness = null;
                            monitorConfig.AutoEcoViewInflectionPointAmbientLight = null;
                        }
                    }
                    else
                    {
                        // 未対応機種で、efficiency属性の値が０なら、確認系系真木定の値には、効果がないので、nullを入れておく
                        monitorConfig.AutoEcoViewMaxPointBrightness = null;
                        monitorConfig.AutoEcoViewMaxPointAmbientLightLevel = null;
                        monitorConfig.AutoEcoViewMinPointBrightness = null;
                        monitorConfig.AutoEcoViewMinPointAmbientLightLevel = null;
                        monitorConfig.AutoEcoViewInflectionPointBrightness = null;
                        monitorConfig.AutoEcoViewInflectionPointAmbientLight = null;
                    }
                }
            }
        }
    }
}
