/*
 * Renders the not-found page by returning its default view without a model.
 */
using System.Web;
using System.Web.Mvc;

using ScreenInStyleServer.Extensions;
using ScreenInStyleServer.Models;

namespace ScreenInStyleServer.Controllers
{
	public class ErrorController : Controller
	{
		public ActionResult NotFound()
		{
			return View();
		}
	}
}
