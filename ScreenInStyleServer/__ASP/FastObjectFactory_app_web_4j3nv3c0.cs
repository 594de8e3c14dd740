/*
 * Holds a private factory method that builds the nullable-bool checkbox view page, and a private
 * constructor that stops instances of the holder.
 */
namespace __ASP {
using TextWriter = System.IO.TextWriter;
using RuntimeHelpers = System.Runtime.CompilerServices.RuntimeHelpers;
using ASP;
	
	internal class FastObjectFactory_app_web_4j3nv3c0 {
		
		private FastObjectFactory_app_web_4j3nv3c0() { }
		private static object Create_ASP__Page_Views_Shared_EditorTemplates_NullableBool_cshtml() {
			return new ASP._Page_Views_Shared_EditorTemplates_NullableBool_cshtml();
		}
	}
}
