/*
 * Two pairs of actions let a signed-in user upload an .xlsx workbook and apply its rows as
 * computer or monitor asset updates for the group held in session. Each GET action only records an
 * optional page number and shows an empty upload form. Each POST action checks the file's size and
 * extension, opens the workbook with ClosedXML, and reads it as header-keyed records through an
 * ExcelParser wrapped by a CsvReader. The first data row triggers a one-time header check. After
 * that, every row is trimmed, length-checked, turned into a parameterised SQL statement by the
 * matching view model and run through the shared database context. The number of rows read and the
 * number of rows affected decide whether the form is shown again with an error or the user goes to
 * the home page with an optional warning.
 */
#region

using ClosedXML.Excel;
using CsvHelper;
using CsvHelper.Excel;
using log4net;
using Microsoft.AspNet.Identity;
using ScreenInStyleServer.Extensions;
using ScreenInStyleServer.Models;
using ScreenInStyleServer.Resources;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web.Configuration;
using System.Web.Mvc;

#endregion

namespace ScreenInStyleServer.Controllers
{
    /// <summary>
    /// Authorize turns away unauthenticated requests before any action runs, and CheckSessionFilter
    /// runs as well. The POST actions rely on a groupId entry already being in session.
    /// </summary>
    [Authorize]
    [CheckSessionFilter]
    public class ImportController : Controller
    {
        /// <summary>
        /// There is one database context per controller instance, and MVC creates a controller for
        /// each request, so the context lives for one request and is released in Dispose. Every row
        /// statement in both imports runs through it.
        /// </summary>
        private ScreenInStyleDatabaseEntities db = new ScreenInStyleDatabaseEntities();
        /// <summary>
        /// Both imports log through the logger named App: failures to open the file as warnings,
        /// and a summary object per finished import as info.
        /// </summary>
        private ILog logger = LogManager.GetLogger("App");

        /// <summary>
        /// Bind Prefix n means the page number comes from a request value named n, not page. When
        /// present it is stored in TempData, which keeps it until a later request reads it.
        /// </summary>
        public ActionResult ImportComputer([Bind(Prefix = "n")] int? page)
        {
            if (page != null)
            {
                TempData["page"] = page;
            }

            var vm = new ImportFileViewModel();
            return View(vm);
        }

        /// <summary>
        /// Works like the computer form: it stores an optional n value in TempData and returns a
        /// blank upload model.
        /// </summary>
        public ActionResult ImportMonitor([Bind(Prefix = "n")] int? page)
        {
            if (page != null)
            {
                TempData["page"] = page;
            }

            var vm = new ImportFileViewModel();
            return View(vm);
        }

        /// <summary>
        /// Only ImportFile is bound from the form, so no other posted field can set view-model
        /// properties, and the anti-forgery token must match the one the GET view issued. Every
        /// early exit returns the same view with errors in ModelState. Only an import that read at
        /// least one data row redirects.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult ImportComputer([Bind(Include = nameof(ImportFileViewModel.ImportFile))]
            ImportFileViewModel vm)
        {
            if (ModelState.IsValid)
            {
                // Check file size
                var section = (HttpRuntimeSection)WebConfigurationManager.GetSection("system.web/httpRuntime");
                // maxRequestLength is configured in kilobytes, so it is scaled to bytes, and the
                // 1024L literal makes the product a long so large limits cannot overflow an int.
                // With a limit of 4096 the threshold is 4,194,304 bytes, and a file of exactly
                // that size is already rejected because the test is >=.
                if (vm.ImportFile.ContentLength >= section.MaxRequestLength * 1024L)
                {
                    ModelState.AddModelError("", ControllerMessage.Import_FileSizeLimitExceeded);
                    return View(vm);
                }

                // The extension check ignores case and looks only at the name, so "sheet.XLSX"
                // passes, and a renamed non-workbook passes through to the parser below.
                if (vm.ImportFile.FileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase))
                {
                    // Read only uploaded file
                    var fileContents = vm.ImportFile.InputStream;
                    // These are declared outside the try so they can be used after it. If either
                    // constructor throws, the catch blocks return before the variables are read.
                    XLWorkbook workbook;
                    CsvReader csv;
                    try
                    {
                        // The parser presents the workbook's cells as records to CsvReader.
                        // FileFormatException is caught before the general case, so a stream that
                        // is not a valid package gets its own message, and any other failure gets
                        // the content message.
                        workbook = new XLWorkbook(fileContents);
                        csv = new CsvReader(new ExcelParser(workbook));
                    }
                    catch (FileFormatException e)
                    {
                        logger.Warn(e);
                        ModelState.AddModelError("", ControllerMessage.Import_InvalidFileFormat);
                        return View(vm);
                    }
                    catch (Exception e)
                    {
                        logger.Warn(e);
                        ModelState.AddModelError("", ControllerMessage.Import_InvalidFileContent);
                        return View(vm);
                    }
                    // The workbook and the reader, which disposes its parser, are released on every
                    // return below.
                    using var workbookOfImport = workbook;
                    // Declared in this order, they are disposed in reverse: the reader first, then
                    // the workbook it reads from.
                    using var readerOfImport = csv;

                    // One asset view model is created and reused for every row. Its fields are
                    // overwritten per row, and a field whose column is absent from the header is
                    // never set.
                    var headersChecked = false;
                    var assetVm = new ComputerAssetViewModel();
                    // This is an unboxing cast, so it throws if the session entry is missing or is
                    // not an int. Every statement for this upload uses this group.
                    assetVm.GroupId = (int)Session["groupId"];

                    // successCount adds up the rows the database reports as affected, while
                    // totalCount counts the data rows read, including rows skipped below.
                    var successCount = 0;
                    var totalCount = 0;
                    var start = DateTime.Now;

                    // Parse file rows
                    if (csv.Read()) csv.ReadHeader();
                    // The first Read and ReadHeader consume the header row, so each pass of this
                    // loop sees a data row. A sheet with a header but no data rows never enters
                    // the loop, so its headers are never validated and it ends in the no-rows
                    // error below; an empty sheet does the same.
                    while (csv.Read())
                    {
                        // Headers are known only after the first Read, so validation runs inside
                        // the loop on the first row. The headersChecked flag ensures it runs once.
                        if (!headersChecked)
                        {
                            // Validate headers
                            var headers = csv.Context.HeaderRecord;
                            // The header checks add errors without returning, so the user sees
                            // every header problem in one response. Header names must match
                            // exactly, so case and spacing matter.
                            if (!headers.Contains(CombinedDataViewModelMessage.ComputerName))
                            {
                                // Report error if computer column dose not exist
                                ModelState.AddModelError("", string.Format(ControllerMessage.Import_ComputerColumnNotFound,
                                    CombinedDataViewModelMessage.ComputerName));
                            }
                            // At least one of the three asset columns must exist, and any single
                            // one is enough.
                            if (!headers.Contains(CombinedDataViewModelMessage.ComputerAsset1)
                                && !headers.Contains(CombinedDataViewModelMessage.ComputerAsset2)
                                && !headers.Contains(CombinedDataViewModelMessage.ComputerAsset3))
                            {
                                // Report error if all asset column do not exist
                                ModelState.AddModelError("", string.Format(ControllerMessage.Import_ItemColumnNotFound,
                                    CombinedDataViewModelMessage.ComputerAsset1,
                                    CombinedDataViewModelMessage.ComputerAsset2,
                                    CombinedDataViewModelMessage.ComputerAsset3));
                            }
                            // A count of two or more means the header is repeated, and such a
                            // sheet is rejected rather than read from one of its copies.
                            if (headers.Where(h => h == CombinedDataViewModelMessage.ComputerName).Count() >= 2)
                            {
                                // Report error if computer column exists more than 1
                                ModelState.AddModelError("", string.Format(ControllerMessage.Import_MultipleColumnsExist,
                                    CombinedDataViewModelMessage.ComputerName));
                            }
                            if (headers.Where(h => h == CombinedDataViewModelMessage.ComputerAsset1).Count() >= 2)
                            {
                                // Report error if asset1 column exists more than 1
                                ModelState.AddModelError("", string.Format(ControllerMessage.Import_MultipleColumnsExist,
                                    CombinedDataViewModelMessage.ComputerAsset1));
                            }
                            if (headers.Where(h => h == CombinedDataViewModelMessage.ComputerAsset2).Count() >= 2)
                            {
                                // Report error if asset2 column exists more than 1
                                ModelState.AddModelError("", string.Format(ControllerMessage.Import_MultipleColumnsExist,
                                    CombinedDataViewModelMessage.ComputerAsset2));
                            }
                            if (headers.Where(h => h == CombinedDataViewModelMessage.ComputerAsset3).Count() >= 2)
                            {
                                // Report error if asset3 column exists more than 1
                                ModelState.AddModelError("", string.Format(ControllerMessage.Import_MultipleColumnsExist,
                                    CombinedDataViewModelMessage.ComputerAsset3));
                            }
                            // ModelState was valid on entry, so any error here comes from the
                            // header checks above. Returning inside the loop still lets the using
                            // declarations dispose the workbook and reader.
                            if (ModelState.Values.SelectMany(x => x.Errors).Count() > 0)
                            {
                                return View(vm);
                            }
                            // These flags record which asset columns exist and travel with the
                            // view model into BuildQueryAndParameters.
                            assetVm.Asset1Enabled = headers.Contains(CombinedDataViewModelMessage.ComputerAsset1);
                            assetVm.Asset2Enabled = headers.Contains(CombinedDataViewModelMessage.ComputerAsset2);
                            assetVm.Asset3Enabled = headers.Contains(CombinedDataViewModelMessage.ComputerAsset3);
                            headersChecked = true;
                        }

                        // The row is counted before any skip, so rows rejected for length still
                        // count toward the total and later show up as not imported.
                        totalCount += 1;
                        assetVm.Name = csv.GetField<string>(CombinedDataViewModelMessage.ComputerName)?.Trim();
                        // An over-long name skips the row rather than truncating it. Example: of
                        // 10 data rows, 2 have long names and 7 statements each affect one row, so
                        // the totals are 10 and 7, and the partial-failure message shows 10 and 3.
                        if (assetVm.Name.Length > AppConst.ComputerMaxLength)
                        {
                            continue;
                        }

                        // The header record is checked on every row, and only asset columns
                        // present in the sheet are read.
                        if (csv.Context.HeaderRecord.Contains(CombinedDataViewModelMessage.ComputerAsset1))
                        {
                            assetVm.Asset1 = csv.GetField<string>(CombinedDataViewModelMessage.ComputerAsset1)?.Trim();
                            // Unlike names, asset values are shortened instead of skipped: with a
                            // limit of 50, a 60-character value keeps its first 50 characters.
                            if (assetVm.Asset1.Length > AppConst.ItemMaxLength)
                            {
                                assetVm.Asset1 = assetVm.Asset1.Substring(0, AppConst.ItemMaxLength);
                            }
                        }
                        if (csv.Context.HeaderRecord.Contains(CombinedDataViewModelMessage.ComputerAsset2))
                        {
                            assetVm.Asset2 = csv.GetField<string>(CombinedDataViewModelMessage.ComputerAsset2)?.Trim();
                            if (assetVm.Asset2.Length > AppConst.ItemMaxLength)
                            {
                                assetVm.Asset2 = assetVm.Asset2.Substring(0, AppConst.ItemMaxLength);
                            }
                        }
                        if (csv.Context.HeaderRecord.Contains(CombinedDataViewModelMessage.ComputerAsset3))
                        {
                            assetVm.Asset3 = csv.GetField<string>(CombinedDataViewModelMessage.ComputerAsset3)?.Trim();
                            if (assetVm.Asset3.Length > AppConst.ItemMaxLength)
                            {
                                assetVm.Asset3 = assetVm.Asset3.Substring(0, AppConst.ItemMaxLength);
                            }
                        }

                        string query;
                        List<SqlParameter> parameters;
                        // The view model builds the SQL text and its parameter list for the
                        // current row from its fields and enabled flags.
                        ComputerAssetViewModel.BuildQueryAndParameters(assetVm, out query, out parameters);
                        // Each row runs as its own command right away, so rows before a failing
                        // one stay applied. A database exception here ends the action without the
                        // summary log.
                        var affectedRows = db.Database.ExecuteSqlCommand(query, parameters.ToArray());
                        // A statement that affects no rows adds zero, and one that affects several
                        // rows adds all of them, so this counts database rows, not sheet rows.
                        successCount += affectedRows;
                    }

                    // ProcessTime converts the elapsed ticks to seconds: 25,000,000 ticks divided
                    // by 10,000,000 per second gives 2.5. The summary is logged whether or not any
                    // row was imported.
                    var data = new
                    {
                        ImportItemType = "ImportComputerItem",
                        TotalCount = totalCount,
                        SuccessCount = successCount,
                        ProcessTime = (DateTime.Now.Ticks - start.Ticks) / (double)TimeSpan.TicksPerSecond
                    };
                    logger.Info(data);

                    // No data rows means nothing was attempted, so the form is shown again with an
                    // error instead of redirecting.
                    if (totalCount == 0)
                    {
                        // Report error if no rows exist
                        ModelState.AddModelError("", ControllerMessage.Import_ComputerNotFound);
                        return View(vm);
                    }
                    else
                    {
                        // Any shortfall, whether from skipped rows or from statements that
                        // affected nothing, becomes a warning carried to the home page through
                        // TempData. The redirect happens either way.
                        if (totalCount > successCount)
                        {
                            TempData["errorMessage"] = string.Format(ControllerMessage.Import_Home_SomeComputerNotFound,
                                totalCount,
                                totalCount - successCount,
                                CombinedDataViewModelMessage.ComputerName);
                        }
                        return RedirectToAction("Index", "Home");
                    }
                }
                else
                {
                    // Any name not ending in .xlsx, including .xls and .csv, is refused before its
                    // contents are read.
                    ModelState.AddModelError("", ControllerMessage.Import_InvalidFileExtension);
                    return View(vm);
                }
            }
            // Reached when model binding or validation of ImportFile failed, so the form is shown
            // with those errors.
            return View(vm);
        }

        /// <summary>
        /// Mirrors the computer import step for step, except that both model and serial columns are
        /// required, both values must fit the length limit, and the log entry and messages name
        /// monitors.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult ImportMonitor([Bind(Include = nameof(ImportFileViewModel.ImportFile))]
            ImportFileViewModel vm)
        {
            if (ModelState.IsValid)
            {
                // Check file size
                var section = (HttpRuntimeSection)WebConfigurationManager.GetSection("system.web/httpRuntime");
                // Uses the same kilobyte-to-byte limit and the same >= test as the computer
                // import.
                if (vm.ImportFile.ContentLength >= section.MaxRequestLength * 1024L)
                {
                    ModelState.AddModelError("", ControllerMessage.Import_FileSizeLimitExceeded);
                    return View(vm);
                }

                // The same case-insensitive, name-only extension check applies here.
                if (vm.ImportFile.FileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase))
                {
                    // Read only uploaded file
                    var fileContents = vm.ImportFile.InputStream;
                    XLWorkbook workbook;
                    CsvReader csv;
                    try
                    {
                        // Handled the same way as in the computer import: format errors and other
                        // failures to open the file each map to their own message.
                        workbook = new XLWorkbook(fileContents);
                        csv = new CsvReader(new ExcelParser(workbook));
                    }
                    catch (FileFormatException e)
                    {
                        logger.Warn(e);
                        ModelState.AddModelError("", ControllerMessage.Import_InvalidFileFormat);
                        return View(vm);
                    }
                    catch (Exception e)
                    {
                        logger.Warn(e);
                        ModelState.AddModelError("", ControllerMessage.Import_InvalidFileContent);
                        return View(vm);
                    }
                    // The workbook and the reader, which disposes its parser, are released on every
                    // return below.
                    using var workbookOfImport = workbook;
                    using var readerOfImport = csv;

                    var headersChecked = false;
                    var assetVm = new MonitorAssetViewModel();
                    // Every monitor statement for this upload is scoped to the session's group,
                    // and the cast throws if the entry is absent.
                    assetVm.GroupId = (int)Session["groupId"];

                    var successCount = 0;
                    var totalCount = 0;
                    var start = DateTime.Now;

                    // Parse file rows
                    if (csv.Read()) csv.ReadHeader();
                    // After the header row is consumed, each pass handles one data row, and the
                    // header check below runs on the first pass only.
                    while (csv.Read())
                    {
                        if (!headersChecked)
                        {
                            // Validate headers
                            var headers = csv.Context.HeaderRecord;
                            // The || makes both identifying columns mandatory: missing either one
                            // produces a single error that names both.
                            if (!headers.Contains(CombinedDataViewModelMessage.MonitorModel)
                                || !headers.Contains(CombinedDataViewModelMessage.MonitorSerial))
                            {
                                // Report error if monitor columns do not exist
                                ModelState.AddModelError("", string.Format(ControllerMessage.Import_MonitorColumnNotFound,
                                    CombinedDataViewModelMessage.MonitorModel,
                                    CombinedDataViewModelMessage.MonitorSerial));
                            }
                            if (!headers.Contains(CombinedDataViewModelMessage.MonitorAsset1)
                                && !headers.Contains(CombinedDataViewModelMessage.MonitorAsset2)
                                && !headers.Contains(CombinedDataViewModelMessage.MonitorAsset3))
                            {
                                // Report error if all asset column do not exist
                                ModelState.AddModelError("", string.Format(ControllerMessage.Import_ItemColumnNotFound,
                                    CombinedDataViewModelMessage.MonitorAsset1,
                                    CombinedDataViewModelMessage.MonitorAsset2,
                                    CombinedDataViewModelMessage.MonitorAsset3));
                            }
                            if (headers.Where(h => h == CombinedDataViewModelMessage.MonitorModel).Count() >= 2)
                            {
                                // Report error if monitor column exists more than 1
                                ModelState.AddModelError("", string.Format(ControllerMessage.Import_MultipleColumnsExist,
                                    CombinedDataViewModelMessage.MonitorModel));
                            }
                            if (headers.Where(h => h == CombinedDataViewModelMessage.MonitorSerial).Count() >= 2)
                            {
                                // Report error if monitor column exists more than 1
                                ModelState.AddModelError("", string.Format(ControllerMessage.Import_MultipleColumnsExist,
                                    CombinedDataViewModelMessage.MonitorSerial));
                            }
                            if (headers.Where(h => h == CombinedDataViewModelMessage.MonitorAsset1).Count() >= 2)
                            {
                                // Report error if asset1 column exists more than 1
                                ModelState.AddModelError("", string.Format(ControllerMessage.Import_MultipleColumnsExist,
                                    CombinedDataViewModelMessage.MonitorAsset1));
                            }
                            if (headers.Where(h => h == CombinedDataViewModelMessage.MonitorAsset2).Count() >= 2)
                            {
                                // Report error if asset2 column exists more than 1
                                ModelState.AddModelError("", string.Format(ControllerMessage.Import_MultipleColumnsExist,
                                    CombinedDataViewModelMessage.MonitorAsset2));
                            }
                            if (headers.Where(h => h == CombinedDataViewModelMessage.MonitorAsset3).Count() >= 2)
                            {
                                // Report error if asset3 column exists more than 1
                                ModelState.AddModelError("", string.Format(ControllerMessage.Import_MultipleColumnsExist,
                                    CombinedDataViewModelMessage.MonitorAsset3));
                            }
                            // Stops before any row is processed if the header checks found a
                            // problem, and the disposals still run.
                            if (ModelState.Values.SelectMany(x => x.Errors).Count() > 0)
                            {
                                return View(vm);
                            }
                            assetVm.Asset1Enabled = headers.Contains(CombinedDataViewModelMessage.MonitorAsset1);
                            assetVm.Asset2Enabled = headers.Contains(CombinedDataViewModelMessage.MonitorAsset2);
                            assetVm.Asset3Enabled = headers.Contains(CombinedDataViewModelMessage.MonitorAsset3);
                            headersChecked = true;
                        }

                        // Each data row is counted before the length check, so skipped rows widen
                        // the gap reported later.
                        totalCount += 1;
                        assetVm.Model = csv.GetField<string>(CombinedDataViewModelMessage.MonitorModel)?.Trim();
                        assetVm.Serial = csv.GetField<string>(CombinedDataViewModelMessage.MonitorSerial)?.Trim();
                        // Model and serial are both checked against the computer name limit, and
                        // either one being too long skips the whole row.
                        if (assetVm.Model.Length > AppConst.ComputerMaxLength
                            || assetVm.Serial.Length > AppConst.ComputerMaxLength)
                        {
                            continue;
                        }

                        // Asset cells follow the same read, trim and truncate rule as in the
                        // computer import.
                        if (csv.Context.HeaderRecord.Contains(CombinedDataViewModelMessage.MonitorAsset1))
                        {
                            assetVm.Asset1 = csv.GetField<string>(CombinedDataViewModelMessage.MonitorAsset1)?.Trim();
                            if (assetVm.Asset1.Length > AppConst.ItemMaxLength)
                            {
                                assetVm.Asset1 = assetVm.Asset1.Substring(0, AppConst.ItemMaxLength);
                            }
                        }
                        if (csv.Context.HeaderRecord.Contains(CombinedDataViewModelMessage.MonitorAsset2))
                        {
                            assetVm.Asset2 = csv.GetField<string>(CombinedDataViewModelMessage.MonitorAsset2)?.Trim();
                            if (assetVm.Asset2.Length > AppConst.ItemMaxLength)
                            {
                                assetVm.Asset2 = assetVm.Asset2.Substring(0, AppConst.ItemMaxLength);
                            }
                        }
                        if (csv.Context.HeaderRecord.Contains(CombinedDataViewModelMessage.MonitorAsset3))
                        {
                            assetVm.Asset3 = csv.GetField<string>(CombinedDataViewModelMessage.MonitorAsset3)?.Trim();
                            if (assetVm.Asset3.Length > AppConst.ItemMaxLength)
                            {
                                assetVm.Asset3 = assetVm.Asset3.Substring(0, AppConst.ItemMaxLength);
                            }
                        }

                        string query;
                        List<SqlParameter> parameters;
                        // Builds the monitor row's SQL and parameters, and the affected-row count
                        // from running them feeds successCount.
                        MonitorAssetViewModel.BuildQueryAndParameters(assetVm, out query, out parameters);
                        var affectedRows = db.Database.ExecuteSqlCommand(query, parameters.ToArray());
                        successCount += affectedRows;
                    }

                    var data = new
                    {
                        ImportItemType = "ImportMonitorItem",
                        TotalCount = totalCount,
                        SuccessCount = successCount,
                        ProcessTime = (DateTime.Now.Ticks - start.Ticks) / (double)TimeSpan.TicksPerSecond
                    };
                    logger.Info(data);

                    if (totalCount == 0)
                    {
                        // Report error if no rows exist
                        ModelState.AddModelError("", ControllerMessage.Import_MonitorNotFound);
                        return View(vm);
                    }
                    else
                    {
                        // The warning passes the total and failed counts along with both
                        // identifying column names.
                        if (totalCount > successCount)
                        {
                            TempData["errorMessage"] = string.Format(ControllerMessage.Import_Home_SomeMonitorNotFound,
                                totalCount,
                                totalCount - successCount,
                                CombinedDataViewModelMessage.MonitorModel,
                                CombinedDataViewModelMessage.MonitorSerial);
                        }
                        return RedirectToAction("Index", "Home");
                    }
                }
                else
                {
                    ModelState.AddModelError("", ControllerMessage.Import_InvalidFileExtension);
                    return View(vm);
                }
            }
            return View(vm);
        }

        /// <summary>
        /// Releases the database context when MVC disposes the controller at the end of the
        /// request. The base call must still run so the controller's own cleanup happens.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                db.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
