/*
 * Holds one parameterless static method per display template page, five in all. Each method builds
 * a fresh instance of its page and returns it as object, so all of them share one signature.
 */
namespace __ASP {    using System;
    
    
    internal class FastObjectFactory_app_web_vouad34z {
        
        /// <summary>
        /// With a private constructor and only static methods, no instance of this holder can be
        /// created from outside it.
        /// </summary>
        private FastObjectFactory_app_web_vouad34z() {
        }
        
        /// <summary>
        /// Nothing is cached: each call returns a new timer page object.
        /// </summary>
        private static object Create_ASP__Page_Views_Shared_DisplayTemplates_DisplayTimer_cshtml() {
            return new ASP._Page_Views_Shared_DisplayTemplates_DisplayTimer_cshtml();
        }
        
        private static object Create_ASP__Page_Views_Shared_DisplayTemplates_DisplayNullableBool_cshtml() {
            return new ASP._Page_Views_Shared_DisplayTemplates_DisplayNullableBool_cshtml();
        }
        
        private static object Create_ASP__Page_Views_Shared_DisplayTemplates_DisplayDateTime_cshtml() {
            return new ASP._Page_Views_Shared_DisplayTemplates_DisplayDateTime_cshtml();
        }
        
        private static object Create_ASP__Page_Views_Shared_DisplayTemplates_DisplayCommandStatus_cshtml() {
            return new ASP._Page_Views_Shared_DisplayTemplates_DisplayCommandStatus_cshtml();
        }
        
        private static object Create_ASP__Page_Views_Shared_DisplayTemplates_DisplayTextFromList_cshtml() {
            return new ASP._Page_Views_Shared_DisplayTemplates_DisplayTextFromList_cshtml();
        }
    }
}
