namespace ScreenInStyleServer.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MonitorConfigViewModelMessage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal MonitorConfigViewModelMessage() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ScreenInStyleServer.Resources.MonitorConfigViewModelMessage", typeof(MonitorConfigViewModelMessage).Assembly);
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
        ///   Looks up a localized string similar to The EcoView Auto Brightness points are not valid for this monitor..
        /// </summary>
        public static string CheckAutoEcoViewAdvancedSettings {
            get {
                return ResourceManager.GetString("CheckAutoEcoViewAdvancedSettings", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Brightness cannot be set while EcoView Auto Brightness is on..
        /// </summary>
        public static string CheckAutoEcoViewAndBrightness {
            get {
                return ResourceManager.GetString("CheckAutoEcoViewAndBrightness", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EcoView Auto Brightness cannot be used with this color mode..
        /// </summary>
        public static string CheckColorModeAndAutoEcoView {
            get {
                return ResourceManager.GetString("CheckColorModeAndAutoEcoView", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EcoView Optimizer cannot be used with this color mode..
        /// </summary>
        public static string CheckColorModeAndEcoViewOptimizer {
            get {
                return ResourceManager.GetString("CheckColorModeAndEcoViewOptimizer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please select at least one item..
        /// </summary>
        public static string NoItemSelected {
            get {
                return ResourceManager.GetString("NoItemSelected", resourceCulture);
            }
        }
    }
}
