namespace ScreenInStyleServer.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AppConfigViewModelMessage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal AppConfigViewModelMessage() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ScreenInStyleServer.Resources.AppConfigViewModelMessage", typeof(AppConfigViewModelMessage).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all resource lookups.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sync EcoView Auto Brightness.
        /// </summary>
        public static string AutoEcoViewSync {
            get {
                return ResourceManager.GetString("AutoEcoViewSync", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Brightness sync and EcoView Auto Brightness sync cannot both be on..
        /// </summary>
        public static string CheckBrightnessAndAutoEcoView {
            get {
                return ResourceManager.GetString("CheckBrightnessAndAutoEcoView", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Lock after monitor off needs the power button sync, the desktop shortcut or EcoView Sense sync..
        /// </summary>
        public static string CheckLockAndRelatedItems {
            get {
                return ResourceManager.GetString("CheckLockAndRelatedItems", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The sleep timer must be longer than the lock timer..
        /// </summary>
        public static string CheckSleepTimerAndLockTimer {
            get {
                return ResourceManager.GetString("CheckSleepTimerAndLockTimer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The sleep timer must be longer than the monitor off timer..
        /// </summary>
        public static string CheckSleepTimerAndMonitorOffTimer {
            get {
                return ResourceManager.GetString("CheckSleepTimerAndMonitorOffTimer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sync EcoView Sense.
        /// </summary>
        public static string EcoViewSenseSync {
            get {
                return ResourceManager.GetString("EcoViewSenseSync", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Lock Windows after monitor off.
        /// </summary>
        public static string LockAfterMonitorOff {
            get {
                return ResourceManager.GetString("LockAfterMonitorOff", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Lock timer (minutes).
        /// </summary>
        public static string LockTimer {
            get {
                return ResourceManager.GetString("LockTimer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Monitor off desktop shortcut.
        /// </summary>
        public static string MonitorOffDesktopShortcut {
            get {
                return ResourceManager.GetString("MonitorOffDesktopShortcut", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Monitor off timer (minutes).
        /// </summary>
        public static string MonitorOffTimer {
            get {
                return ResourceManager.GetString("MonitorOffTimer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sync brightness.
        /// </summary>
        public static string MultiMonitorSyncBrightness {
            get {
                return ResourceManager.GetString("MultiMonitorSyncBrightness", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sync color mode.
        /// </summary>
        public static string MultiMonitorSyncColorMode {
            get {
                return ResourceManager.GetString("MultiMonitorSyncColorMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sync contrast.
        /// </summary>
        public static string MultiMonitorSyncContrast {
            get {
                return ResourceManager.GetString("MultiMonitorSyncContrast", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sync gamma.
        /// </summary>
        public static string MultiMonitorSyncGamma {
            get {
                return ResourceManager.GetString("MultiMonitorSyncGamma", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sync color temperature.
        /// </summary>
        public static string MultiMonitorSyncTemperature {
            get {
                return ResourceManager.GetString("MultiMonitorSyncTemperature", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sync power button.
        /// </summary>
        public static string PowerButtonSync {
            get {
                return ResourceManager.GetString("PowerButtonSync", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sleep timer (minutes).
        /// </summary>
        public static string SleepTimer {
            get {
                return ResourceManager.GetString("SleepTimer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string Timer_None {
            get {
                return ResourceManager.GetString("Timer_None", resourceCulture);
            }
        }
    }
}
