namespace __ASP { 
    using System.Runtime.CompilerServices;


    /// <summary>
    /// FastObjectFactory_app_web_ga3hsiqv class.
    /// This class provides methods to create object instances related to ASP.NET
    /// pages in an application, without using reflection.  The class contains 
    /// one method for each page, which returns a new instance of the page.
    /// </summary>
    internal class FastObjectFactory_app_web_ga3hsiqv {
        
        /// <summary>
        /// Private so the factory is never instantiated; only its static creation methods are used.
        /// </summary>
        private FastObjectFactory_app_web_ga3hsiqv() {
        }
        
        /// <summary>
        /// Returns a new page on every call, so no state is shared between requests.
        /// </summary>
        private static object Create_ASP__Page_Views__ViewStart_cshtml() {
            return new ASP._Page_Views__ViewStart_cshtml();
        }
    }
}
