/*
 * Lets a signed-in user choose which columns are shown and in what order. The GET action starts
 * from the user's saved JSON layout, or from the defaults, keeps only the shown entries and caches
 * that list in session. Each POST expects that cached list, applies one button's edit to it and
 * caches the result again. Any button value not matched below saves the list as JSON on the user
 * record, clears related session keys and redirects home.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

using log4net;
using Microsoft.AspNet.Identity;
using Microsoft.AspNet.Identity.EntityFramework;
using Newtonsoft.Json;

using ScreenInStyleServer.Extensions;
using ScreenInStyleServer.Models;
using ScreenInStyleServer.Resources;

namespace ScreenInStyleServer.Controllers
{
	[CheckSessionFilter, Authorize]
	public class ColumnController : Controller
	{
		public ActionResult EditColumn()
		{
			IEnumerable<ColumnViewModel> columnList;

			columnList = ColumnViewModel.getDefaultColumnList();

			using var manager = new UserManager<ApplicationUser>(new UserStore<ApplicationUser>(new ApplicationDbContext()));
			var currentUser = manager.FindById(User.Identity.GetUserId());
			if(currentUser.ColumnConfig != null)
			{
				try
				{
					// Joining against the full column list drops saved entries whose names no
					// longer exist, keeping the saved order and flags; saved [A, Old, B] becomes
					// [A, B].
					columnList = JsonConvert.DeserializeObject<IEnumerable<ColumnViewModel>>(currentUser.ColumnConfig).Join(ColumnViewModel.getAllColumnList(), temp => temp.Name, c => c.Name, (temp, c) => temp);
				}
				catch(Exception)
				{
					// On unreadable JSON the default list assigned above stays in use.
					LogManager.GetLogger("App").Error("Failed to deserialize columns.");
				}
			}
			columnList = columnList.Where(c => c.IsShown);

			// The hidden list is every known column not in the shown list, matched with
			// ColumnComparer.
			ViewBag.HiddenColumnList = ColumnViewModel.getAllColumnList().Except(columnList, new ColumnComparer());
			Session["ColumnController_ColumnList"] = columnList;
			ViewBag.ColumnList = columnList;

			return View();
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		public ActionResult EditColumn(string buttonSubmit, string selectedHiddenColumn, string selectedShownColumn)
		{
			IEnumerable<ColumnViewModel> columnList;

			// The cached list carries edits from earlier button presses, so each press builds on
			// the last.
			columnList = (IEnumerable<ColumnViewModel>)Session["ColumnController_ColumnList"];
			if(buttonSubmit == "reset")
			{
				// Reset discards all earlier edits and returns to the default shown columns.
				columnList = ColumnViewModel.getDefaultColumnList().Where(c => c.IsShown);
			}
			else if(buttonSubmit == "add")
			{
				if(selectedHiddenColumn != null)
				{
					var items = ColumnViewModel.getAllColumnList().Where(c => c.Name == selectedHiddenColumn);
					// Marks the matched entries shown, so the flag is kept if the list is later
					// saved.
					foreach(var item in items)
					{
						item.IsShown = true;
					}
					// Union appends the column at the end and skips it if it is already shown.
					columnList = columnList.Union(items, new ColumnComparer());
					ViewBag.SelectedShownColumn = selectedHiddenColumn;
				}
				else
				{
					ModelState.AddModelError("", ControllerMessage.Column_SelectItem);
				}
			}
			else if(buttonSubmit == "remove")
			{
				// ComputerName can never be removed from the shown list.
				if(selectedShownColumn == "ComputerName")
				{
					ModelState.AddModelError("", string.Format(ControllerMessage.Column_CannotRemoveItem, CombinedDataViewModelMessage.ComputerName));
				}
				else if(selectedShownColumn != null)
				{
					var items = ColumnViewModel.getAllColumnList().Where(c => c.Name == selectedShownColumn);
					columnList = columnList.Except(items, new ColumnComparer());
					ViewBag.SelectedHiddenColumn = selectedShownColumn;
				}
				else
				{
					ModelState.AddModelError("", ControllerMessage.Column_SelectItem);
				}
			}
			else if(buttonSubmit == "top")
			{
				if(selectedShownColumn != null)
				{
					var temp = columnList.ToList();
					var idx = temp.FindIndex(c => c.Name == selectedShownColumn);
					// An index of 0 (already first) or -1 (name not found) leaves the order
					// unchanged.
					if(idx > 0)
					{
						var column = temp.ElementAt(idx);
						temp.RemoveAt(idx);
						temp.Insert(0, column);
						columnList = temp;
					}
					ViewBag.SelectedShownColumn = selectedShownColumn;
				}
				else
				{
					ModelState.AddModelError("", ControllerMessage.Column_SelectItem);
				}
			}
			else if(buttonSubmit == "up")
			{
				if(selectedShownColumn != null)
				{
					var temp = columnList.ToList();
					var idx = temp.FindIndex(c => c.Name == selectedShownColumn);
					// For [A, B, C] with C selected, idx 2 removes C and reinserts it at 1, giving
					// [A, C, B].
					if(idx > 0)
					{
						var column = temp.ElementAt(idx);
						temp.RemoveAt(idx);
						temp.Insert(idx - 1, column);
						columnList = temp;
					}
					ViewBag.SelectedShownColumn = selectedShownColumn;
				}
				else
				{
					ModelState.AddModelError("", ControllerMessage.Column_SelectItem);
				}
			}
			else if(buttonSubmit == "down")
			{
				if(selectedShownColumn != null)
				{
					var temp = columnList.ToList();
					var idx = temp.FindIndex(c => c.Name == selectedShownColumn);
					// Moving down from the last index, or with an unknown name (-1), does nothing.
					if(idx >= 0 && idx < temp.Count - 1)
					{
						var column = temp.ElementAt(idx);
						temp.RemoveAt(idx);
						temp.Insert(idx + 1, column);
						columnList = temp;
					}
					ViewBag.SelectedShownColumn = selectedShownColumn;
				}
				else
				{
					ModelState.AddModelError("", ControllerMessage.Column_SelectItem);
				}
			}
			else if(buttonSubmit == "bottom")
			{
				if(selectedShownColumn != null)
				{
					var temp = columnList.ToList();
					var idx = temp.FindIndex(c => c.Name == selectedShownColumn);
					// The last entry (or -1 for an unknown name) is skipped, because it cannot
					// move further down.
					if(idx >= 0 && idx < temp.Count - 1)
					{
						var column = temp.ElementAt(idx);
						temp.RemoveAt(idx);
						// After RemoveAt the count is one smaller, so inserting at Count appends;
						// for [A, B, C] with A selected this gives [B, C, A].
						temp.Insert(temp.Count, column);
						columnList = temp;
					}
					ViewBag.SelectedShownColumn = selectedShownColumn;
				}
				else
				{
					ModelState.AddModelError("", ControllerMessage.Column_SelectItem);
				}
			}
			else
			{
				// ToList evaluates any pending query before the list is serialized.
				var temp = columnList.ToList();

				Session.Remove("columns");
				Session.Remove("sortKey");
				Session.Remove("sortAscending");

				using var manager = new UserManager<ApplicationUser>(new UserStore<ApplicationUser>(new ApplicationDbContext()));
				var currentUser = manager.FindById(User.Identity.GetUserId());
				// Null-valued properties are left out of the stored JSON.
				currentUser.ColumnConfig = JsonConvert.SerializeObject(temp, new JsonSerializerSettings()
				{
					NullValueHandling = NullValueHandling.Ignore
				});
				manager.Update(currentUser);
				Session.Remove("ColumnController_ColumnList");

				return RedirectToAction("Index", "Home");
			}

			// The hidden list is recomputed from the edited list, which is cached again for the
			// next press.
			ViewBag.HiddenColumnList = ColumnViewModel.getAllColumnList().Except(columnList, new ColumnComparer());
			ViewBag.ColumnList = columnList;
			Session["ColumnController_ColumnList"] = columnList;

			return View();
		}
	}
}
