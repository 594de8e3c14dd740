/*
 * Carries a folder's editable settings: name, default flag, whether app config is enabled, time of
 * the last update and the configuration itself. SetModelProperties writes the name, the enabled
 * flag, the timestamp and the config as JSON (with null members omitted) to a Folder entity; it
 * does not copy Id, GroupId or DefaultFolder. SetViewModelProperties reads all of these back and
 * replaces a missing or unreadable config with an empty AppConfigViewModel, so the view can bind
 * to it.
 */
using Newtonsoft.Json;
using ScreenInStyleServer.Resources;
using System;
using System.ComponentModel.DataAnnotations;

namespace ScreenInStyleServer.Models
{
    public class FolderViewModel
    {
        #region Model

        public int Id { get; set; }

        public int GroupId { get; set; }

        [Required(ErrorMessageResourceName = "Required", ErrorMessageResourceType = typeof(ModelMessage))]
        [MaxLength(50, ErrorMessageResourceName = "MaxLength", ErrorMessageResourceType = typeof(ModelMessage))]
        [Display(Name = "Name", ResourceType = typeof(FolderViewModelMessage))]
        public string Name { get; set; }

        public bool DefaultFolder { get; set; }

        [Display(Name = "AppConfigEnabled", ResourceType = typeof(FolderViewModelMessage))]
        public bool AppConfigEnabled { get; set; }

        public DateTime? AppConfigUpdated { get; set; }

        public AppConfigViewModel AppConfig { get; set; }
        #endregion


        #region

        public static void SetModelProperties(FolderViewModel from, Folder to)
        {
            // Unlike the computer and monitor mappers, the name is copied without trimming.
            to.Name = from.Name;
            to.AppConfigEnabled = from.AppConfigEnabled;
            to.AppConfigUpdated = from.AppConfigUpdated;

            // AppConfig
            to.AppConfig = JsonConvert.SerializeObject(
                from.AppConfig,
                new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore
                }
            );
        }

        public static void SetViewModelProperties(Folder from, FolderViewModel to)
        {
            to.Id = from.Id;
            to.GroupId = from.GroupId;
            to.Name = from.Name;
            to.AppConfigEnabled = from.AppConfigEnabled;
            to.AppConfigUpdated = from.AppConfigUpdated;

            // AppConfig
            if (from.AppConfig != null)
            {
                try
                {
                    // Stored text of "null", which is what serializing a null AppConfig produces,
                    // deserializes to null, so AppConfig can still be null after this line.
                    to.AppConfig = JsonConvert.DeserializeObject<AppConfigViewModel>(from.AppConfig);
                }
                catch (Exception e)
                {
                    // Here the exception is included in the log, and the view falls back to an
                    // empty configuration instead of null.
                    log4net.LogManager.GetLogger("App").Error("Failed to deserialize. " + e);
                    to.AppConfig = new AppConfigViewModel();
                }

            } else
            {
                to.AppConfig = new AppConfigViewModel();
            }
        }

        #endregion
    }
}
