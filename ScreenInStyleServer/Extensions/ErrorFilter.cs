/*
 * Logs unhandled MVC action exceptions: the controller and action names, the exception and any
 * inner exception, then the raw request body. Each stage has its own try block, so a failure in
 * one still lets the other run. ExceptionHandled is never set, so normal error handling goes on
 * after logging.
 */
using log4net;
using System;
using System.Web;
using System.Web.Mvc;

namespace ScreenInStyleServer.Extensions
{
  public class ErrorFilter : FilterAttribute, IExceptionFilter
  {

    /// <summary>
    /// インスタンス
    /// </summary>
    private readonly ILog logger = LogManager.GetLogger("App");

    public void OnException(ExceptionContext filterContext)
    {
      var context = filterContext.HttpContext;

      if (filterContext == null)
      {
        throw new ArgumentNullException("filterContext");
      }

      var routeData = filterContext.RouteData;
      var ex = filterContext.Exception;

      // error
      try
      {
        // A route value that is missing is logged as an empty string instead of throwing.
        var log = new
        {
          controller = routeData.Values["controller"] != null ? routeData.Values["controller"].ToString() : "",
          action = routeData.Values["action"] != null ? routeData.Values["action"].ToString() : "",
        };
        logger.Error(log);
        logger.Error(ex);
        if (ex.InnerException != null)
        {
          logger.Error("-- Inner Exception --");
          logger.Error(ex.InnerException);
        }
      }
      catch (Exception e)
      {
        logger.Fatal("error handling issue:  " + e);
      }

      // request body
      try
      {
        var body = new System.IO.StreamReader(HttpContext.Current.Request.InputStream);
        // The stream is rewound to the start because model binding may already have read it to the
        // end.
        body.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);
        var rawBody = body.ReadToEnd();
        logger.Error("Body Text");
        logger.Error(rawBody);
      }
      catch (Exception e)
      {
        logger.Fatal("request body issue:  " + e);
      }
    }
  }
}
