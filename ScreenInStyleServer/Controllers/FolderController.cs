/*
 * Handles creating, renaming, configuring and deleting folders for the signed-in group, with the
 * group id and default folder id read from session state. Each action that loads a folder by id
 * first checks that its GroupId matches the session group. The policy editor turns three checkbox
 * flags and the posted settings into JSON stored on the folder. Saving a policy or deleting a
 * folder also clears command columns on the affected computers with raw SQL. One database context
 * serves all actions of a controller instance and is released in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ScreenInStyleServer.Models;
using Newtonsoft.Json;
using System.Data.SqlClient;
using log4net;
using ScreenInStyleServer.Extensions;
using ScreenInStyleServer.Resources;

namespace ScreenInStyleServer.Controllers
{
    [Authorize]
    [CheckSessionFilter]
    public class FolderController : Controller
    {
        /// <summary>
        /// Shared by every action of this instance; entities found here stay tracked until
        /// SaveChanges or disposal.
        /// </summary>
        private ScreenInStyleDatabaseEntities db = new ScreenInStyleDatabaseEntities();
        ILog loggerSql = LogManager.GetLogger("App_2");

        public FolderController()
        {
            // The SQL hook is attached only when debug logging is on, so generated SQL is not
            // passed to log4net otherwise.
            if (loggerSql.IsDebugEnabled)
            {
                db.Database.Log = sql =>
                {
                    loggerSql.Debug(sql);
                };
            }
        }

        public ActionResult CreateFolder()
        {
            FolderViewModel vmFolder = new FolderViewModel();

            return View(vmFolder);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult CreateFolder([Bind(Include = "Name")] FolderViewModel vmFolder)
        {
            if (ModelState.IsValid)
            {
                // Requires groupId in session, because the unboxing cast throws otherwise; the
                // group never comes from the posted form.
                Int32 groupId = (Int32)Session["groupId"];
                DateTime now = DateTime.Now;

                Folder folder = new Folder();
                // New folders are stored with a trimmed name, are never the default, and start
                // with the policy disabled.
                folder.Name = vmFolder.Name.Trim();
                folder.GroupId = groupId;
                folder.DefaultFolder = false;
                folder.AppConfigEnabled = false;
                folder.Created = now;
                folder.Updated = now;

                db.Folders.Add(folder);

                db.SaveChanges();

                // After SaveChanges the generated Id is filled in, and the new folder becomes the
                // selected one.
                if (folder.Id != 0)
                {
                    Session["selectedFolderId"] = folder.Id;
                }

                return RedirectToAction("Index", "Home");
            }

            return View();
        }

        public ActionResult EditPolicy(Int32? id)
        {
            if (id == null)
            {
                return HttpNotFound();
            }

            Int32 groupId = (Int32)Session["groupId"];

            Folder folder = db.Folders.Find(id);
            if (folder == null || folder.GroupId != groupId)
            {
                return HttpNotFound();
            }

            //An item is selected if one or more items are selected.
            Dictionary<string, bool> checkBoxInfo = new Dictionary<string, bool>
            {
                {"Power", false},
                {"PowerTimer", false},
                {"MultiMonitorSync", false}
            };

            // SetViewModelProperties copies the entity into the view model, whose AppConfig the
            // checks below inspect.
            FolderViewModel vmFolder = new FolderViewModel();
            FolderViewModel.SetViewModelProperties(folder, vmFolder);

            // A group starts ticked when any of its settings is non-null. For example, a saved
            // LockTimer alone ticks PowerTimer but not Power.
            if (vmFolder.AppConfig.MonitorOffDesktopShortcut != null || vmFolder.AppConfig.EcoViewSenseSync != null || vmFolder.AppConfig.PowerButtonSync != null || vmFolder.AppConfig.LockAfterMonitorOff != null)
            {
                checkBoxInfo["Power"] = true;
            }

            if (vmFolder.AppConfig.MonitorOffTimer != null || vmFolder.AppConfig.LockTimer != null || vmFolder.AppConfig.SleepTimer != null)
            {
                checkBoxInfo["PowerTimer"] = true;
            }

            if (vmFolder.AppConfig.MultiMonitorSyncColorMode != null || vmFolder.AppConfig.MultiMonitorSyncBrightness != null || vmFolder.AppConfig.MultiMonitorSyncContrast != null || vmFolder.AppConfig.MultiMonitorSyncTemperature != null || vmFolder.AppConfig.MultiMonitorSyncGamma != null || vmFolder.AppConfig.AutoEcoViewSync != null)
            {
                checkBoxInfo["MultiMonitorSync"] = true;
            }

            // Called after all three flags are final; the same dictionary reaches the view through
            // ViewBag.
            AppConfigViewModel.InitializeAppConfig(vmFolder.AppConfig, checkBoxInfo);
            ViewBag.checkBoxInfo = checkBoxInfo;

            return View(vmFolder);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult EditPolicy([Bind(Include = "Id,GroupId,Name,AppConfigEnabled,AppConfig,AppConfigUpdated")] FolderViewModel vmFolder, Dictionary<string, bool> checkBoxInfo)
        {
            // Cross-field checks run only for an enabled policy, and only for ticked groups. Each
            // failure adds a model-level error, so several messages can appear at once.
            if (vmFolder.AppConfigEnabled)
            {
                // An enabled policy needs at least one ticked group.
                if (checkBoxInfo.Where(c => c.Value).Count() == 0)
                {
                    ModelState.AddModelError("", MonitorConfigViewModelMessage.NoItemSelected);
                }

                // Indexing requires the posted dictionary to contain all three keys.
                if (checkBoxInfo["Power"])
                {
                    if (!AppConfigViewModel.ValidateLockWindowsAndRelatedItems(vmFolder.AppConfig))
                    {
                        ModelState.AddModelError("", AppConfigViewModelMessage.CheckLockAndRelatedItems);
                    }
                }

                if (checkBoxInfo["PowerTimer"])
                {
                    if (!AppConfigViewModel.ValidateSleepTimerAndMonitorOffTimer(vmFolder.AppConfig))
                    {
                        ModelState.AddModelError("", AppConfigViewModelMessage.CheckSleepTimerAndMonitorOffTimer);
                    }

                    if (!AppConfigViewModel.ValidateSleepTimerAndLockTimer(vmFolder.AppConfig))
                    {
                        ModelState.AddModelError("", AppConfigViewModelMessage.CheckSleepTimerAndLockTimer);
                    }
                }

                if (checkBoxInfo["MultiMonitorSync"])
                {
                    if (!AppConfigViewModel.ValidateBrightnessAndAutoEcoView(vmFolder.AppConfig))
                    {
                        ModelState.AddModelError("", AppConfigViewModelMessage.CheckBrightnessAndAutoEcoView);
                    }
                }
            }

            if (ModelState.IsValid)
            {
                // The folder is reloaded and its group checked again because the Id comes from the
                // form.
                Int32 groupId = (Int32)Session["groupId"];

                Folder folder = db.Folders.Find(vmFolder.Id);
                if (folder == null || folder.GroupId != groupId)
                {
                    return HttpNotFound();
                }

                DateTime now = DateTime.Now;

                folder.Name = vmFolder.Name;

                if (vmFolder.AppConfigEnabled)
                {
                    String appConfigString = null;

                    if (vmFolder.AppConfig != null)
                    {
                        // The flags are applied to the config before serialization. Any property
                        // left null is omitted from the JSON because of NullValueHandling.Ignore.
                        AppConfigViewModel.NullifyUnchangedItemsOfAppConfig(vmFolder.AppConfig, checkBoxInfo);
                        appConfigString = JsonConvert.SerializeObject(vmFolder.AppConfig, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                    }

                    // If the policy is enabled but no AppConfig was posted, a null config is
                    // stored while AppConfigUpdated still advances.
                    folder.AppConfigUpdated = now;
                    folder.AppConfig = appConfigString;
                }
                else
                {
                    // Disabling the policy clears both the config and its timestamp.
                    folder.AppConfigUpdated = null;
                    folder.AppConfig = null;
                }

                folder.AppConfigEnabled = vmFolder.AppConfigEnabled;
                folder.Updated = now;

                // Marking the entity Modified makes Entity Framework write every column, not only
                // those changed above.
                db.Entry(folder).State = EntityState.Modified;

                db.SaveChanges();

                // Pending command state on computers in this folder and group is cleared, and
                // their Updated time is set to the folder's timestamp. This runs as its own
                // statement after SaveChanges.
                String query = "UPDATE Computers SET CommandIssued = NULL, CommandCode = NULL, CommandCompleted = NULL, CommandStatus = NULL, CommandParameter = NULL, CommandMasterUpdated = NULL, CommandErrorDetails = NULL, CommandErrorCount = NULL, Updated = @updated WHERE FolderId = @folderId AND GroupId = @groupId";
                db.Database.ExecuteSqlCommand(query,
                    new SqlParameter("updated", now),
                    new SqlParameter("folderId", folder.Id),
                    new SqlParameter("groupId", groupId)
                );

                return RedirectToAction("Index", "Home");
            }
            
            // On a validation failure the form is shown again; an empty AppConfig replaces null so
            // InitializeAppConfig and the view have an object.
            if (vmFolder.AppConfig == null)
            {
                vmFolder.AppConfig = new AppConfigViewModel();
            }

            AppConfigViewModel.InitializeAppConfig(vmFolder.AppConfig, checkBoxInfo);
            ViewBag.checkBoxInfo = checkBoxInfo;

            return View(vmFolder);
        }

        public ActionResult EditFolder(Int32? id)
        {
            if (id == null)
            {
                return HttpNotFound();
            }

            Int32 groupId = (Int32)Session["groupId"];

            Folder folder = db.Folders.Find(id);
            if (folder == null || folder.GroupId != groupId)
            {
                // A missing or foreign folder redirects home here, where the other actions return
                // not-found.
                return RedirectToAction("Index", "Home");
            }

            FolderViewModel vmFolder = new FolderViewModel();
            FolderViewModel.SetViewModelProperties(folder, vmFolder);
            
            return View(vmFolder);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult EditFolder([Bind(Include = "Id,GroupId,Name,DefaultFolder,AppConfigEnabled,AppConfig, AppConfigUpdated,AppConfig,Created,Updated")] FolderViewModel vmFolder)
        {
            if (ModelState.IsValid)
            {
                Int32 groupId = (Int32)Session["groupId"];

                Folder folder = db.Folders.Find(vmFolder.Id);
                if (folder == null || folder.GroupId != groupId)
                {
                    return HttpNotFound();
                }

                DateTime now = DateTime.Now;

                // Only the name and Updated change; the other bound fields are not copied, so this
                // action leaves policy and default status alone.
                folder.Name = vmFolder.Name.Trim();
                folder.Updated = now;

                db.Entry(folder).State = EntityState.Modified;

                db.SaveChanges();

                return RedirectToAction("Index", "Home");
            }

            return View(vmFolder);
        }

        public ActionResult DeleteFolder(Int32? id)
        {
            if (id == null)
            {
                return HttpNotFound();
            }

            Int32 groupId = (Int32)Session["groupId"];

            Folder folder = db.Folders.Find(id);
            if (folder == null || folder.GroupId != groupId)
            {
                return HttpNotFound();
            }

            // The default folder cannot be deleted. The message goes through TempData so it
            // survives the redirect.
            if (folder.DefaultFolder)
            {
                TempData["errorMessage"] = String.Format(ControllerMessage.Home_Folder_CannotDelete, folder.Name);
                return RedirectToAction("Index", "Home");
            }

            FolderViewModel vmFolder = new FolderViewModel();
            FolderViewModel.SetViewModelProperties(folder, vmFolder);

            // The confirmation page shows the name of the folder that will receive this folder's
            // computers. Single throws if the session id has no matching row.
            Int32 defaultFolderId = (Int32)Session["defaultFolderId"];
            Folder defaultFolder = db.Folders.Single(f => f.Id == defaultFolderId);
            ViewBag.defaultFolderName = defaultFolder.Name;

            return View(vmFolder);
        }

        [HttpPost, ActionName("DeleteFolder")]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteConfirmed(Int32 id)
        {
            Int32 groupId = (Int32)Session["groupId"];

            Folder folder = db.Folders.Find(id);
            // The checks are repeated on post, including refusal of the default folder, since the
            // post can arrive without the GET page.
            if (folder == null || folder.GroupId != groupId || folder.DefaultFolder)
            {
                return HttpNotFound();
            }

            DateTime now = DateTime.Now;
            Int32 defaultFolderId = (Int32)Session["defaultFolderId"];

            // Computers in the folder are moved to the session's default folder and their pending
            // commands cleared before the row is removed, so none is left pointing at the deleted
            // folder.
            String query = "UPDATE Computers SET FolderId = @defaultFolderId, CommandIssued = NULL, CommandCode = NULL, CommandCompleted = NULL, CommandStatus = NULL, CommandParameter = NULL, CommandMasterUpdated = NULL, CommandErrorDetails = NULL, CommandErrorCount = NULL, Updated = @updated WHERE FolderId = @folderId";
            db.Database.ExecuteSqlCommand(query,
                new SqlParameter("updated", now),
                new SqlParameter("defaultFolderId", defaultFolderId),
                new SqlParameter("folderId", id)
            );

            db.Folders.Remove(folder);
            db.SaveChanges();

            // The selection may point to the deleted folder, so it is dropped.
            Session.Remove("selectedFolderId");

            return RedirectToAction("Index", "Home");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The context is released only on an explicit Dispose, not from a finalizer.
                db.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
