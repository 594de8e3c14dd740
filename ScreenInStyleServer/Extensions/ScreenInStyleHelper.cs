/*
 * Provides HtmlHelper extensions for views: an HTML error box, string lookups in global, local and
 * combined-data resources, and reading a property by name through reflection.
 */
using ScreenInStyleServer.Resources;
using System.Web;
using System.Web.Mvc;

namespace ScreenInStyleServer.Extensions
{
  public static class ScreenInStyleHelper
  {
    public static IHtmlString ErrorMessage(this HtmlHelper helper, string src)
    {
      // A null or blank message renders nothing, so no empty alert box appears.
      if (string.IsNullOrWhiteSpace(src))
        return MvcHtmlString.Empty;

      return MvcHtmlString.Create(
        string.Format("<div class=\"alert alert-danger\" role=\"alert\"><ul><li>{0}</li></ul></div>", src));
    }

    public static string GlobalResource(this HtmlHelper helper, string type, string key)
    {
      // A missing resource gives null, and a resource that is not a string throws
      // InvalidCastException.
      return (string)helper.ViewContext.HttpContext.GetGlobalResourceObject(type, key);
    }

    public static string GlobalResource(this HtmlHelper helper, string key)
    {
      // Uses the "ViewMessage" global resource class.
      return (string)helper.ViewContext.HttpContext.GetGlobalResourceObject("ViewMessage", key);
    }

    public static string LocalResource(this HtmlHelper helper, string key)
    {

      // The view path, made rooted, is used as the local resource key. A view that is not a
      // RazorView makes this throw NullReferenceException.
      return (string)helper.ViewContext.HttpContext.GetLocalResourceObject(VirtualPathUtility.ToAbsolute((helper.ViewContext.View as RazorView).ViewPath), key);
    }

    public static string LocalResource(this HtmlHelper helper, string key, params object[] args)
    {

      // If the key is missing, the format string is null and string.Format throws
      // ArgumentNullException.
      return string.Format((string)helper.ViewContext.HttpContext.GetLocalResourceObject(VirtualPathUtility.ToAbsolute((helper.ViewContext.View as RazorView).ViewPath), key), args);
    }

    public static string CombinedDataResource(this HtmlHelper helper, string key)
    {
      // Looks the key up for the current UI culture, and the helper argument is not used.
      return CombinedDataViewModelMessage.ResourceManager.GetString(key);
    }
    public static string ModelValue(this HtmlHelper helper, object item, string key)
    {
      // An unknown property name or a null property value returns null, but a null item throws.
      return item.GetType().GetProperty(key)?.GetValue(item, null)?.ToString();
    }
  }
}
