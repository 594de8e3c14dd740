/*
 * Receives the state a client reports about itself: machine identity, network addresses, user and
 * locale, power settings, monitors, its current app configuration and replies to commands.
 * SetModelProperties copies this onto the Computer entity, trimming strings and stamping the time
 * a lock was reported. It stores AppConfig as JSON with null members omitted and settles the
 * pending app-config command from a matching result. GetAppConfig turns the stored JSON back into
 * an AppConfigViewModel and returns null when it is absent or cannot be read.
 */
using log4net;
using Newtonsoft.Json;
using ScreenInStyleServer.Extensions;
using ScreenInStyleServer.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ScreenInStyleServer.Models
{
    public class ComputerViewModel
    {
        #region Model
        [Required]
        [MaxLength(100)]
        [Display(Name = "ComputerName", ResourceType = typeof(CombinedDataViewModelMessage))]
        public string Name { get; set; }

        [MaxLength(200)]
        [Display(Name = "OperatingSystem", ResourceType = typeof(CombinedDataViewModelMessage))]
        public string OperatingSystem { get; set; }

        [MaxLength(50)]
        public string Architecture { get; set; }

        public bool? PartOfDomain { get; set; }

        [MaxLength(200)]
        public string Domain { get; set; }

        [MaxLength(100)]
        public string Manufacturer { get; set; }

        [MaxLength(100)]
        public string Model { get; set; }
        [MaxLength(100)]
        public string Serial { get; set; }

        [MaxLength(100)]
        public string IpAddress { get; set; }

        [MaxLength(100)]
        public string Ipv6Address { get; set; }

        [MaxLength(100)]
        public string MacAddress { get; set; }

        public int? ComputerStatus { get; set; }

        [Range(0, 255)]
        public bool? MonitorPowerStatus { get; set; }

        [MaxLength(50)]
        [Display(Name = "AppVersion", ResourceType = typeof(CombinedDataViewModelMessage))]
        public string AppVersion { get; set; }
        public AppConfigViewModel AppConfig { get; set; }

        [MaxLength(100)]
        public string User { get; set; }

        [MaxLength(100)]
        public string Department { get; set; }

        [Range(-1440, 1440)]
        public int? TimeZone { get; set; }

        [MaxLength(50)]
        public string Language { get; set; }

        public bool? HibernationSleep { get; set; }

        public bool? ScreenSaver { get; set; }

        public bool? ScreenSaverPassword { get; set; }

        public bool? SleepPassword { get; set; }

        [Range(0, Int32.MaxValue)]
        [Display(Name = "MonitorOffTimerString", ResourceType = typeof(CombinedDataViewModelMessage))]
        public int? MonitorOffTimer { get; set; }

        [Range(0, Int32.MaxValue)]
        [Display(Name = "LockTimerString", ResourceType = typeof(CombinedDataViewModelMessage))]
        public int? LockTimer { get; set; }

        [Range(0, Int32.MaxValue)]
        [Display(Name = "SleepTimerString", ResourceType = typeof(CombinedDataViewModelMessage))]
        public int? SleepTimer { get; set; }

        public virtual ICollection<MonitorViewModel> Monitors { get; set; }
        public virtual ICollection<CommandResultViewModel> CommandResults { get; set; }

        #endregion


        #region

        /// <summary>
        /// Every listed field is overwritten, so a null in the report clears the stored value; the
        /// ?. operator keeps null strings null instead of throwing on Trim.
        /// </summary>
        public static void SetModelProperties(ComputerViewModel from, Computer to)
        {
            to.Name = from.Name?.Trim();
            to.OperatingSystem = from.OperatingSystem?.Trim();
            to.Architecture = from.Architecture?.Trim();
            to.PartOfDomain = from.PartOfDomain;
            to.Domain = from.Domain?.Trim();
            to.Manufacturer = from.Manufacturer?.Trim();
            to.Model = from.Model?.Trim();
            to.Serial = from.Serial?.Trim();
            to.IpAddress = from.IpAddress?.Trim();
            to.Ipv6Address = from.Ipv6Address?.Trim();
            to.MacAddress = from.MacAddress?.Trim();
            to.ComputerStatus = from.ComputerStatus;
            to.MonitorPowerStatus = from.MonitorPowerStatus;
            to.AppVersion = from.AppVersion?.Trim();

            to.User = from.User?.Trim();
            to.Department = from.Department?.Trim();

            to.TimeZone = from.TimeZone;
            to.Language = from.Language?.Trim();

            to.HibernationSleep = from.HibernationSleep;
            to.ScreenSaver = from.ScreenSaver;
            to.ScreenSaverPassword = from.ScreenSaverPassword;
            to.SleepPassword = from.SleepPassword;

            to.MonitorOffTimer = from.MonitorOffTimer;
            to.LockTimer = from.LockTimer;
            to.SleepTimer = from.SleepTimer;

            // PC lock State
            if (from.ComputerStatus != null && from.ComputerStatus == AppConst.ComputerStatus_Locked)
            {
                // The lock time is restamped on every report that arrives with the locked status,
                // so it holds the latest such report, not the moment the lock began.
                to.LockDetected = DateTime.Now;
            }

            // AppConfig
            to.AppConfig = JsonConvert.SerializeObject(
                from.AppConfig,
                new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore
                }
            );

            // Command Status Update
            if (from.CommandResults != null)
            {
                // Only a result whose code equals the computer's current command code counts, so
                // replies to an earlier, replaced command are ignored.
                foreach(var commandResult in from.CommandResults)
                {
                    // The result must match the computer's current code and also be of the
                    // app-config type; if several results match, the last one processed decides
                    // the stored outcome.
                    if ((commandResult.CommandType == AppConst.Command.TypeAppConfig) &&
                        (commandResult.CommandCode == to.CommandCode))
                    {
                        if (commandResult.Result)
                        {
                            to.CommandCompleted = DateTime.Now;
                            // On success the error fields are cleared, because they describe only
                            // the current command.
                            to.CommandStatus = AppConst.CommandStatus.Succeeded;
                            to.CommandErrorCount = null;
                            to.CommandErrorDetails = null;
                        }
                        else
                        {
                            to.CommandCompleted = DateTime.Now;
                            to.CommandStatus = AppConst.CommandStatus.Failed;
                            to.CommandErrorCount = null;
                            // On failure the Errors list is stored as JSON; a null list is
                            // serialized as the text "null".
                            to.CommandErrorDetails = JsonConvert.SerializeObject(
                                commandResult.Errors,
                                new JsonSerializerSettings()
                                {
                                    NullValueHandling = NullValueHandling.Ignore
                                }
                            );
                        }
                    }
                }
            }

        }

        /// <summary>
        /// A report without AppConfig is stored as the JSON text "null", which deserializes back to
        /// null here as well.
        /// </summary>
        public static AppConfigViewModel GetAppConfig(Computer from) {

            AppConfigViewModel appConfig = null;
            if (from.AppConfig != null)
            {
                try
                {
                    appConfig = JsonConvert.DeserializeObject<AppConfigViewModel>(from.AppConfig);
                }
                catch (Exception)
                {
                    // The exception is swallowed and only a fixed message is logged, so callers
                    // receive null both for missing data and for data that cannot be read.
                    LogManager.GetLogger("App").Error("Failed to deserialize AppConfig.");
                }
            }
            return appConfig;
        }

        #endregion
    }
}
