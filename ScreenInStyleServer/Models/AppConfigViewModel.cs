/*
 * Holds one client's app settings: auto color mode, monitor-off and power options, the three power
 * timers, multi-monitor sync, circadian color temperature, hotkeys and the server connection.
 * Every scalar setting is nullable, and the Folder and Computer mappers serialize this object with
 * null members ignored, so a null setting is left out of the stored JSON. Static helpers build the
 * timer drop-down choices and run four cross-field checks; each check returns false for exactly
 * one conflicting combination and treats null as passing. InitializeAppConfig and
 * NullifyUnchangedItemsOfAppConfig take the same three checkbox flags and act on the same three
 * setting groups: the first fills the groups with defaults, the second clears them to null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

using System.Web.Mvc;

using ScreenInStyleServer.Extensions;
using ScreenInStyleServer.Resources;

namespace ScreenInStyleServer.Models
{
    /// <summary>
    /// Nullable properties let a partial configuration round-trip through JSON, because null
    /// members are dropped when stored and come back null when read.
    /// </summary>
    public class AppConfigViewModel
    {
        public bool? AutoColorModeEnabled { get; set; }
        public Dictionary<string, int> AutoColorModeRegisteredApps { get; set; }
        public bool? AutoColorModeDefaultColorModeEnabled { get; set; }

        /// <summary>
        /// The default color mode must lie between 0 and 255 when set.
        /// </summary>
        [Range(0, 255)]
        public int? AutoColorModeDefaultColorMode { get; set; }

        [Display(Name = "MonitorOffDesktopShortcut", ResourceType = typeof(AppConfigViewModelMessage))]
        public bool? MonitorOffDesktopShortcut { get; set; }

        [Display(Name = "EcoViewSenseSync", ResourceType = typeof(AppConfigViewModelMessage))]
        public bool? EcoViewSenseSync { get; set; }

        [Display(Name = "PowerButtonSync", ResourceType = typeof(AppConfigViewModelMessage))]
        public bool? PowerButtonSync { get; set; }

        [Display(Name = "LockAfterMonitorOff", ResourceType = typeof(AppConfigViewModelMessage))]
        public bool? LockAfterMonitorOff { get; set; }

        [Display(Name = "MonitorOffTimer", ResourceType = typeof(AppConfigViewModelMessage))]
        [Range(0, Int32.MaxValue)]
        public int? MonitorOffTimer { get; set; }

        [Display(Name = "LockTimer", ResourceType = typeof(AppConfigViewModelMessage))]
        [Range(0, Int32.MaxValue)]
        public int? LockTimer { get; set; }

        [Display(Name = "SleepTimer", ResourceType = typeof(AppConfigViewModelMessage))]
        [Range(0, Int32.MaxValue)]
        public int? SleepTimer { get; set; }

        [Display(Name = "MultiMonitorSyncColorMode", ResourceType = typeof(AppConfigViewModelMessage))]
        public bool? MultiMonitorSyncColorMode { get; set; }

        [Display(Name = "MultiMonitorSyncBrightness", ResourceType = typeof(AppConfigViewModelMessage))]
        public bool? MultiMonitorSyncBrightness { get; set; }

        [Display(Name = "MultiMonitorSyncContrast", ResourceType = typeof(AppConfigViewModelMessage))]
        public bool? MultiMonitorSyncContrast { get; set; }

        [Display(Name = "MultiMonitorSyncTemperature", ResourceType = typeof(AppConfigViewModelMessage))]
        public bool? MultiMonitorSyncTemperature { get; set; }

        [Display(Name = "MultiMonitorSyncGamma", ResourceType = typeof(AppConfigViewModelMessage))]
        public bool? MultiMonitorSyncGamma { get; set; }

        [Display(Name = "AutoEcoViewSync", ResourceType = typeof(AppConfigViewModelMessage))]
        public bool? AutoEcoViewSync { get; set; }

        public bool? CircadianEnabled { get; set; }

        /// <summary>
        /// The maximum and minimum circadian temperatures share the same range, -1000 to 20000.
        /// </summary>
        [Range(-1000, 20000)]
        public int? CircadianMaxTemperature { get; set; }

        /// <summary>
        /// The time text is limited to five characters; the minimum time below has the same limit.
        /// </summary>
        [MaxLength(5)]
        public string CircadianMaxTime { get; set; }

        [Range(-1000, 20000)]
        public int? CircadianMinTemperature { get; set; }
        
        [MaxLength(5)]
        public string CircadianMinTime { get; set; }

        /// <summary>
        /// The two hotkey members start with a lowercase letter, and Newtonsoft writes them under
        /// those names as written.
        /// </summary>
        public bool? hotkeyEnabled { get; set; }
        public List<HotkeyAction> hotkeyActions { get; set; }

        public bool? ServerConnectionEnabled { get; set; }

        [MaxLength(200)]
        public string ServerAddress { get; set; }

        /// <summary>
        /// Builds a new list on each call, so callers such as getSleepTimerList can append to it
        /// without changing what later calls return; Text is minutes and Value is seconds, e.g.
        /// "45" maps to 2700, and "0" carries the localized none text.
        /// </summary>
        public static List<SelectListItem> getMonitorOffTimerList()
        {
            return new List<SelectListItem>()
            {
                new SelectListItem() { Text = AppConfigViewModelMessage.Timer_None, Value = "0" },
                new SelectListItem() { Text = "1", Value = "60" },
                new SelectListItem() { Text = "2", Value = "120" },
                new SelectListItem() { Text = "3", Value = "180" },
                new SelectListItem() { Text = "5", Value = "300" },
                new SelectListItem() { Text = "10", Value = "600" },
                new SelectListItem() { Text = "15", Value = "900" },
                new SelectListItem() { Text = "20", Value = "1200" },
                new SelectListItem() { Text = "25", Value = "1500" },
                new SelectListItem() { Text = "30", Value = "1800" },
                new SelectListItem() { Text = "45", Value = "2700" },
                new SelectListItem() { Text = "60", Value = "3600" },
                new SelectListItem() { Text = "120", Value = "7200" },
                new SelectListItem() { Text = "180", Value = "10800" },
            };
        }
        /// <summary>
        /// Lock timer choices are the same as the monitor-off choices.
        /// </summary>
        public static List<SelectListItem> getLockTimerList()
        {
            return getMonitorOffTimerList();
        }
        public static List<SelectListItem> getSleepTimerList()
        {
            var sleepTimer = getMonitorOffTimerList();
            // Only the sleep list offers 240 minutes (14400 seconds); this is possible because the
            // base list is a fresh copy.
            sleepTimer.Add(new SelectListItem() { Text = "240", Value = "14400" });
            return sleepTimer;
        }
        public static List<SelectListItem> getCommandStatusList()
        {
            // Delegates to MonitorConfigViewModel, so both views show the same status choices.
            return MonitorConfigViewModel.getCommandStatusList();
        }

        /// <summary>
        /// Fails only when brightness sync and AutoEcoView sync are both explicitly true; a null in
        /// either one counts as off and passes.
        /// </summary>
        public static bool ValidateBrightnessAndAutoEcoView(AppConfigViewModel appConfig)
        {
            bool isValid = true;

            if (appConfig.MultiMonitorSyncBrightness != null && appConfig.MultiMonitorSyncBrightness.Value)
            {
                if (appConfig.AutoEcoViewSync != null && appConfig.AutoEcoViewSync.Value)
                {
                    isValid = false;
                }
            }

            return isValid;
        }

        public static bool ValidateLockWindowsAndRelatedItems(AppConfigViewModel appConfig)
        {
            bool isValid = true;

            // Each condition requires an explicit false, so a null anywhere in PowerButtonSync,
            // MonitorOffDesktopShortcut or EcoViewSenseSync lets the check pass even when
            // LockAfterMonitorOff is true.
            if (appConfig.PowerButtonSync != null && !appConfig.PowerButtonSync.Value)
            {
                if (appConfig.MonitorOffDesktopShortcut != null && !appConfig.MonitorOffDesktopShortcut.Value)
                {
                    if (appConfig.EcoViewSenseSync != null && !appConfig.EcoViewSenseSync.Value)
                    {
                        if (appConfig.LockAfterMonitorOff != null && appConfig.LockAfterMonitorOff.Value)
                        {
                            isValid = false;
                        }
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// Passes when either timer is null or the sleep timer is 0; otherwise the sleep timer must
        /// be strictly longer than the monitor-off timer, e.g. off 300 with sleep 300 fails and
        /// with sleep 600 passes.
        /// </summary>
        public static bool ValidateSleepTimerAndMonitorOffTimer(AppConfigViewModel appConfig)
        {
            bool isValid = true;

            if (appConfig.MonitorOffTimer != null && appConfig.SleepTimer != null)
            {
                if (appConfig.SleepTimer.Value > 0)
                {
                    if (appConfig.SleepTimer.Value <= appConfig.MonitorOffTimer.Value)
                    {
                        isValid = false;
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// Works like the monitor-off check but compares against the lock timer: lock 600 with
        /// sleep 600 fails, and with sleep 0 passes.
        /// </summary>
        public static bool ValidateSleepTimerAndLockTimer(AppConfigViewModel appConfig)
        {
            bool isValid = true;

            if (appConfig.LockTimer != null && appConfig.SleepTimer != null)
            {
                if (appConfig.SleepTimer.Value > 0)
                {
                    if (appConfig.SleepTimer.Value <= appConfig.LockTimer.Value)
                    {
                        isValid = false;
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// The dictionary must contain the keys "Power", "PowerTimer" and "MultiMonitorSync", or
        /// the indexer throws KeyNotFoundException; a group is overwritten only when its flag is
        /// false, and groups whose flag is true are left as they are.
        /// </summary>
        public static void InitializeAppConfig(AppConfigViewModel appConfig, Dictionary<string, bool> checkBoxInfo)
        {
            if (!checkBoxInfo["Power"])
            {
                appConfig.MonitorOffDesktopShortcut = true;
                appConfig.PowerButtonSync = true;
                appConfig.EcoViewSenseSync = false;
                appConfig.LockAfterMonitorOff = false;
            }
            if (!checkBoxInfo["PowerTimer"])
            {
                // Default timers of 300, 600 and 0 satisfy both sleep checks, because a sleep
                // timer of 0 skips them.
                appConfig.MonitorOffTimer = 300;
                appConfig.LockTimer = 600;
                appConfig.SleepTimer = 0;
            }
            if (!checkBoxInfo["MultiMonitorSync"])
            {
                appConfig.MultiMonitorSyncColorMode = true;
                // Brightness sync and AutoEcoView sync both default to false, which keeps
                // ValidateBrightnessAndAutoEcoView passing.
                appConfig.MultiMonitorSyncBrightness = false;
                appConfig.MultiMonitorSyncContrast = false;
                appConfig.MultiMonitorSyncTemperature = false;
                appConfig.MultiMonitorSyncGamma = false;
                appConfig.AutoEcoViewSync = false;
            }

        }
        /// <summary>
        /// Uses the same keys and groups as InitializeAppConfig, but sets each unchecked group to
        /// null, so those members are left out when the object is serialized with null values
        /// ignored.
        /// </summary>
        public static void NullifyUnchangedItemsOfAppConfig(AppConfigViewModel appConfig, Dictionary<string, bool> checkBoxInfo)
        {
            if (!checkBoxInfo["Power"])
            {
                appConfig.MonitorOffDesktopShortcut = null;
                appConfig.PowerButtonSync = null;
                appConfig.EcoViewSenseSync = null;
                appConfig.LockAfterMonitorOff = null;
            }
            if (!checkBoxInfo["PowerTimer"])
            {
                appConfig.MonitorOffTimer = null;
                appConfig.LockTimer = null;
                appConfig.SleepTimer = null;
            }
            if (!checkBoxInfo["MultiMonitorSync"])
            {
                appConfig.MultiMonitorSyncColorMode = null;
                appConfig.MultiMonitorSyncBrightness = null;
                appConfig.MultiMonitorSyncContrast = null;
                appConfig.MultiMonitorSyncTemperature = null;
                appConfig.MultiMonitorSyncGamma = null;
                appConfig.AutoEcoViewSync = null;
            }
        }


    }
}
