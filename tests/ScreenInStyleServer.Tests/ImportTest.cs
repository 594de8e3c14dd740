/*
 * Checks the asset import. Each test builds an .xlsx workbook in memory with ClosedXML, uploads it
 * as a multipart form with an anti-forgery token, and follows the redirect to search the list page
 * for the summary or error message. Computer imports match rows by Computer Name, and monitor
 * imports match by model and serial; the tests then read the asset columns back with
 * Server.Scalar. Malformed files, wrong headers and oversized uploads are each checked for their
 * own refusal.
 */
using System;
using System.IO;
using System.Net;
using ClosedXML.Excel;
using Xunit;

namespace ScreenInStyleServer.Tests
{
    [Collection("server")]
    public class ImportTest
    {
        /// <summary>
        /// Writes each array as one row of a sheet named Assets and turns zero-based indexes into
        /// ClosedXML's one-based cells, so rows[0] is the header. Given only one array, it writes
        /// just the header and gives a file with no data rows.
        /// </summary>
        private static byte[] Workbook(params string[][] rows)
        {
            using (var workbook = new XLWorkbook())
            using (var stream = new MemoryStream())
            {
                var sheet = workbook.AddWorksheet("Assets");
                for (var r = 0; r < rows.Length; r++)
                    for (var c = 0; c < rows[r].Length; c++)
                        sheet.Cell(r + 1, c + 1).SetValue(rows[r][c]);
                workbook.SaveAs(stream);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Uploads the file and follows the redirect, returning the page text where the import
        /// messages appear.
        /// </summary>
        private static string Import(Client client, string kind, string fileName, byte[] content)
        {
            return Client.Text(client.Follow(Upload(client, kind, fileName, content)));
        }

        private static System.Net.Http.HttpResponseMessage Upload(Client client, string kind, string fileName, byte[] content)
        {
            // The token is read from the import page and sent as __RequestVerificationToken. The
            // file goes in ImportFile under the given name, whose extension the server checks.
            var token = client.Token("Import/" + kind + "?n=1");
            var form = new System.Net.Http.MultipartFormDataContent();
            form.Add(new System.Net.Http.StringContent(token), "__RequestVerificationToken");
            form.Add(new System.Net.Http.ByteArrayContent(content), "ImportFile", fileName);
            return client.PostContent("Import/" + kind, form);
        }

        [Fact]
        public void ImportsComputerAssetsAndCountsTheRowsThatMatchNoComputer()
        {
            var first = Server.AddComputer("PC-IMPORT-1");
            var second = Server.AddComputer("PC-IMPORT-2", 1, ", Asset2", "kept");
            using (var client = new Client().SignIn())
            {
                // A header and three data rows. The last name matches no computer, which gives 1
                // of 3 unmatched.
                var list = Import(client, "ImportComputer", "assets.xlsx", Workbook(
                    new[] { "Computer Name", "Asset Tag 1", "Asset Tag 3" },
                    new[] { "PC-IMPORT-1", "A-1", "C-1" },
                    new[] { " PC-IMPORT-2 ", "A-2", "" },
                    new[] { "PC-IMPORT-NONE", "X", "Y" }));
                Assert.Contains("1 of 3 rows matched no computer by Computer Name.", list);
                Assert.Equal("A-1", Server.Scalar("SELECT Asset1 FROM Computers WHERE Id = @p0", first));
                Assert.Equal("C-1", Server.Scalar("SELECT Asset3 FROM Computers WHERE Id = @p0", first));
                // The name padded with spaces still matched, so names are trimmed before matching.
                Assert.Equal("A-2", Server.Scalar("SELECT Asset1 FROM Computers WHERE Id = @p0", second));
                // The sheet has no Asset Tag 2 column, so the stored "kept" stays.
                Assert.Equal("kept", Server.Scalar("SELECT Asset2 FROM Computers WHERE Id = @p0", second));
                // An empty Asset Tag 3 cell leaves Asset3 NULL instead of writing an empty string.
                Assert.Equal(DBNull.Value, Server.Scalar("SELECT Asset3 FROM Computers WHERE Id = @p0", second));
            }
        }

        [Fact]
        public void RefusesFilesThatAreNoUsableAssetWorkbook()
        {
            using (var client = new Client().SignIn())
            {
                // A .csv name is refused by its extension.
                Assert.Contains("Please select an .xlsx file.", Import(client, "ImportComputer", "assets.csv", new byte[] { 65, 66 }));
                // Four bytes that are not a zip archive fail as a format error, which differs from
                // the next case.
                var garbage = Import(client, "ImportComputer", "assets.xlsx", new byte[] { 1, 2, 3, 4 });
                Assert.Contains("The file format is not valid.", garbage);
                var zip = new MemoryStream();
                // leaveOpen true keeps the MemoryStream usable after the archive is disposed.
                // Disposing writes the zip directory, so ToArray gives a valid zip that holds only
                // a.txt and no workbook.
                using (var archive = new System.IO.Compression.ZipArchive(zip, System.IO.Compression.ZipArchiveMode.Create, true)) archive.CreateEntry("a.txt");
                var notWorkbook = Import(client, "ImportComputer", "assets.xlsx", zip.ToArray());
                Assert.Contains("The file could not be read as a workbook.", notWorkbook);
                // Each of these workbooks breaks one header rule: no Computer Name, no asset tag
                // column, a repeated tag column, or no data row.
                Assert.Contains("The column Computer Name was not found.", Import(client, "ImportComputer", "assets.xlsx", Workbook(new[] { "Name", "Asset Tag 1" }, new[] { "a", "b" })));
                Assert.Contains("None of the columns Asset Tag 1, Asset Tag 2 and Asset Tag 3 was found.", Import(client, "ImportComputer", "assets.xlsx", Workbook(new[] { "Computer Name", "Tag" }, new[] { "a", "b" })));
                Assert.Contains("The column Asset Tag 2 appears more than once.", Import(client, "ImportComputer", "assets.xlsx", Workbook(new[] { "Computer Name", "Asset Tag 2", "Asset Tag 2" }, new[] { "a", "b", "c" })));
                Assert.Contains("The file has no rows to import.", Import(client, "ImportComputer", "assets.xlsx", Workbook(new[] { "Computer Name", "Asset Tag 1" })));
                // A monitor import needs both the model and the serial column, and only the model
                // is present here.
                Assert.Contains("The columns Monitor Model Name and Monitor Serial Number were not both found.", Import(client, "ImportMonitor", "assets.xlsx", Workbook(new[] { "Monitor Model Name", "Monitor Asset Tag 1" }, new[] { "a", "b" })));
                // Over httpRuntime's maxRequestLength (4096 KB) the host refuses the request.
                Assert.Equal(HttpStatusCode.BadRequest, Upload(client, "ImportComputer", "assets.xlsx", new byte[5 * 1024 * 1024]).StatusCode);
            }
        }

        [Fact]
        public void ImportsMonitorAssetsByModelAndSerial()
        {
            var computer = Server.AddComputer("PC-IMPORT-MON");
            // The monitor is ModelA with serial IMPORT-SER, which the first data row matches.
            var monitor = Server.Sql("INSERT INTO Monitors (GroupId, Model, Serial, ComputerId) VALUES (1, 'ModelA', 'IMPORT-SER', @p0)", computer);
            using (var client = new Client().SignIn())
            {
                var list = Import(client, "ImportMonitor", "monitors.xlsx", Workbook(
                    new[] { "Monitor Model Name", "Monitor Serial Number", "Monitor Asset Tag 2" },
                    new[] { "ModelA", "IMPORT-SER", "M-2" },
                    new[] { "ModelA", "NO-SUCH-SER", "M-3" }));
                // NO-SUCH-SER matches nothing, so 1 of 2 rows is reported.
                Assert.Contains("1 of 2 rows matched no monitor by Monitor Model Name and Monitor Serial Number.", list);
                Assert.Equal("M-2", Server.Scalar("SELECT Asset2 FROM Monitors WHERE Id = @p0", monitor));
            }
        }
    }
}
