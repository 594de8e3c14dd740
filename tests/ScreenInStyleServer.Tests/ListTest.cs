/*
 * Checks the list page: switching between the computer and monitor lists, folder choice, keyword
 * search, sorting, paging, selection, xlsx export, column settings and the computer detail page.
 * Tests seed rows through Server, sign in a fresh Client and read the returned HTML with regular
 * expressions. Rows counts list rows by their selection checkboxes, and Names pulls out computer
 * names in page order. Several tests request Home/Index again without parameters to show that the
 * folder, list kind, sort and page size are kept between requests of the same client.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using ClosedXML.Excel;
using Xunit;

namespace ScreenInStyleServer.Tests
{
    [Collection("server")]
    public class ListTest
    {
        /// <summary>
        /// Inserts a group 1 monitor with Supported set to 1 and attaches it to the given computer.
        /// The model, serial and computer id are bound as parameters.
        /// </summary>
        private static void Monitor(int computerId, string serial, string model = "ModelA")
        {
            Server.Sql("INSERT INTO Monitors (GroupId, Model, Serial, ComputerId, Supported) VALUES (1, @p0, @p1, @p2, 1)", model, serial, computerId);
        }

        /// <summary>
        /// Each list row has one IsSelected checkbox, so counting the checkboxes counts the rows.
        /// The brackets are escaped because they are literal in the markup.
        /// </summary>
        private static int Rows(string page)
        {
            return Regex.Matches(page, "name=\"selectedRows\\[\\d+\\]\\.IsSelected\" type=\"checkbox\"").Count;
        }

        private static string[] Names(string page, string prefix)
        {
            // Matches the prefix followed by digits, capitals or hyphens, and keeps each name
            // once. Tests compare the result in page order, so it also shows sorting: with
            // "PC-ORDER", a page listing B before A gives PC-ORDER-B, PC-ORDER-A.
            return Regex.Matches(page, prefix + "[0-9A-Z-]*").Cast<Match>().Select(m => m.Value).Distinct().ToArray();
        }

        [Fact]
        public void SwitchesBetweenTheComputerListAndTheMonitorList()
        {
            var folder = Server.AddFolder("switch");
            var computer = Server.AddComputer("PC-SWITCH", folder);
            Monitor(computer, "SWITCH-MON-1");
            Monitor(computer, "SWITCH-MON-2");
            using (var client = new Client().SignIn())
            {
                // The monitor list has one row per monitor, so one computer with two monitors
                // gives two rows.
                var monitors = client.Page("Home/Index?isComputerList=false&selectedFolderId=" + folder);
                Assert.Equal(2, Rows(monitors));
                Assert.Contains("SWITCH-MON-2", monitors);
                Assert.Contains("Monitor Serial Number", monitors);
                // This request has no folder id, yet it still shows that folder's single computer
                // and no monitor serials.
                var computers = client.Page("Home/Index?isComputerList=true");
                Assert.Equal(1, Rows(computers));
                Assert.DoesNotContain("SWITCH-MON-2", computers);
            }
        }

        [Fact]
        public void TheChosenFolderIsShownAndKept()
        {
            var folder = Server.AddFolder("chosen");
            Server.AddComputer("PC-CHOSEN-IN", folder);
            Server.AddComputer("PC-CHOSEN-OUT");
            using (var client = new Client().SignIn())
            {
                var page = client.Page("Home/Index?selectedFolderId=" + folder);
                Assert.Equal(new[] { "PC-CHOSEN-IN" }, Names(page, "PC-CHOSEN"));
                // The second request passes no folder id, and the same single name shows that the
                // folder choice was kept.
                Assert.Equal(new[] { "PC-CHOSEN-IN" }, Names(client.Page("Home/Index"), "PC-CHOSEN"));
            }
        }

        [Fact]
        public void KeywordsNarrowTheRowsTogetherAndClearRestoresThem()
        {
            var folder = Server.AddFolder("search");
            Server.AddComputer("PC-FIND-AB", folder, ", Department", "lab");
            Server.AddComputer("PC-FIND-AC", folder, ", Department", "office");
            Server.AddComputer("PC-FIND-XY", folder, ", Department", "lab");
            using (var client = new Client().SignIn())
            {
                client.Page("Home/Index?selectedFolderId=" + folder);
                // FIND-A matches both AB and AC by part of the name. The names are sorted because
                // only membership is checked.
                var one = Client.Text(client.PostForm("Home/Index", "keywords[0].ColumnName", "ComputerName", "keywords[0].Word", "FIND-A", "searchButton", "Search"));
                Assert.Equal(new[] { "PC-FIND-AB", "PC-FIND-AC" }, Names(one, "PC-FIND").OrderBy(n => n));
                // The Department keyword is applied together with the first one, so only the lab
                // computer with FIND-A is left.
                var two = Client.Text(client.PostForm("Home/Index",
                    "keywords[0].ColumnName", "ComputerName", "keywords[0].Word", "FIND-A",
                    "keywords[1].ColumnName", "Department", "keywords[1].Word", "lab", "searchButton", "Search"));
                Assert.Equal(new[] { "PC-FIND-AB" }, Names(two, "PC-FIND"));
                // Clear wins over the posted keyword, and all three rows come back.
                var cleared = Client.Text(client.PostForm("Home/Index", "keywords[0].ColumnName", "ComputerName", "keywords[0].Word", "FIND-A", "clearButton", "Clear"));
                Assert.Equal(3, Names(cleared, "PC-FIND").Length);
            }
        }

        [Fact]
        public void SortsByAColumnInBothDirectionsAndKeepsTheOrder()
        {
            var folder = Server.AddFolder("sort");
            Server.AddComputer("PC-ORDER-B", folder);
            Server.AddComputer("PC-ORDER-A", folder);
            Server.AddComputer("PC-ORDER-C", folder);
            using (var client = new Client().SignIn())
            {
                // The rows were added as B, A, C, but the first view shows A, B, C, ascending by
                // computer name.
                Assert.Equal(new[] { "PC-ORDER-A", "PC-ORDER-B", "PC-ORDER-C" }, Names(client.Page("Home/Index?selectedFolderId=" + folder), "PC-ORDER"));
                // Clicking the current sort column turns the order round.
                Assert.Equal(new[] { "PC-ORDER-C", "PC-ORDER-B", "PC-ORDER-A" }, Names(client.Page("Home/Index?sortColumn=ComputerName"), "PC-ORDER"));
                // Without a sort parameter, the descending order is kept.
                Assert.Equal(new[] { "PC-ORDER-C", "PC-ORDER-B", "PC-ORDER-A" }, Names(client.Page("Home/Index"), "PC-ORDER"));
                Assert.Equal(new[] { "PC-ORDER-A", "PC-ORDER-B", "PC-ORDER-C" }, Names(client.Page("Home/Index?sortColumn=ComputerName"), "PC-ORDER"));
            }
        }

        [Fact]
        public void PagesFollowTheNumberPerPage()
        {
            var folder = Server.AddFolder("paging");
            for (var i = 0; i < 20; i++) Server.AddComputer("PC-PAGE-" + i.ToString("00"), folder);
            using (var client = new Client().SignIn())
            {
                // All 20 computers fit on the first page at the default page size.
                Assert.Equal(20, Rows(client.Page("Home/Index?selectedFolderId=" + folder)));
                Assert.Equal(15, Rows(client.Page("Home/Index?numberPerPage=15")));
                // The page size of 15 is kept, so page 2 holds the remaining 20 - 15 = 5 rows,
                // PC-PAGE-15 to PC-PAGE-19.
                var second = client.Page("Home/Index?n=2");
                Assert.Equal(5, Rows(second));
                Assert.Contains("PC-PAGE-19", second);
                Assert.DoesNotContain("PC-PAGE-00", second);
            }
        }

        [Fact]
        public void SelectAllAndReleaseAll()
        {
            var folder = Server.AddFolder("select");
            Server.AddComputer("PC-SELECT-1", folder);
            Server.AddComputer("PC-SELECT-2", folder);
            using (var client = new Client().SignIn())
            {
                client.Page("Home/Index?selectedFolderId=" + folder);
                // a=true checks every row's box and b=true clears them. The pattern finds checked
                // before IsSelected within one tag.
                Assert.Equal(2, Regex.Matches(client.Page("Home/Index?a=true"), "checked=\"checked\"[^>]*IsSelected").Count);
                Assert.Empty(Regex.Matches(client.Page("Home/Index?b=true"), "checked=\"checked\"[^>]*IsSelected"));
            }
        }

        [Fact]
        public void ExportsTheComputerListAndTheMonitorListToXlsx()
        {
            var folder = Server.AddFolder("export");
            var computer = Server.AddComputer("PC-EXPORT", folder);
            Monitor(computer, "EXPORT-MON");
            using (var client = new Client().SignIn())
            {
                client.Page("Home/Index?isComputerList=true&selectedFolderId=" + folder);
                // The extention parameter asks for the current list, chosen by the request before,
                // as xlsx.
                var computers = Sheet(client, "Home/Index?extention=xlsx");
                Assert.Contains("Computer Name", computers.Row(1).Cells().Select(c => c.GetString()));
                // Exported values are expected to start with an apostrophe.
                Assert.Contains("'PC-EXPORT", computers.Row(2).Cells().Select(c => c.GetString()));
                client.Page("Home/Index?isComputerList=false");
                var monitors = Sheet(client, "Home/Index?extention=xlsx");
                Assert.Contains("Monitor Serial Number", monitors.Row(1).Cells().Select(c => c.GetString()));
                Assert.Contains("'EXPORT-MON", monitors.Row(2).Cells().Select(c => c.GetString()));
            }
        }

        /// <summary>
        /// Asserts 200 OK, reads the body bytes synchronously and opens the first worksheet of the
        /// returned workbook.
        /// </summary>
        private static IXLWorksheet Sheet(Client client, string path)
        {
            var response = client.Get(path);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return new XLWorkbook(new MemoryStream(response.Content.ReadAsByteArrayAsync().Result)).Worksheets.First();
        }

        private static string[] Shown(string page)
        {
            // Singleline lets .*? cross lines and stop at the first </select>, so only the
            // shown-columns list is taken. Its option values are returned in listed order.
            var select = Regex.Match(page, "name=\"selectedShownColumn\".*?</select>", RegexOptions.Singleline).Value;
            return Regex.Matches(select, "<option value=\"(\\w+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        /// <summary>
        /// Posts the column editor with the token from Home/About, the button and the chosen shown
        /// or hidden column; a null choice becomes an empty field. It returns the shown columns
        /// from the response.
        /// </summary>
        private static string[] Edit(Client client, string button, string shown = null, string hidden = null)
        {
            var response = client.PostForm("Column/EditColumn", "__RequestVerificationToken", client.Token("Home/About"),
                "buttonSubmit", button, "selectedShownColumn", shown ?? "", "selectedHiddenColumn", hidden ?? "");
            return Shown(Client.Text(response));
        }

        [Fact]
        public void ColumnSettingsChangeTheListAndStayWithTheUser()
        {
            using (var client = new Client().SignIn())
            {
                var shown = Shown(client.Page("Column/EditColumn"));
                Assert.Contains("Department", shown);
                Assert.Contains("Computer Name cannot be removed.", Client.Text(client.PostForm("Column/EditColumn", "__RequestVerificationToken", client.Token("Home/About"), "buttonSubmit", "remove", "selectedShownColumn", "ComputerName")));
                Assert.DoesNotContain("Department", Edit(client, "remove", shown: "Department"));
                Assert.Contains("Department", Edit(client, "add", hidden: "Department"));
                // top moves User to index 0, down moves it to 1, up moves it back to 0, and bottom
                // moves it to the end.
                Assert.Equal("User", Edit(client, "top", shown: "User")[0]);
                Assert.Equal("User", Edit(client, "down", shown: "User")[1]);
                Assert.Equal("User", Edit(client, "up", shown: "User")[0]);
                Assert.Equal("User", Edit(client, "bottom", shown: "User").Last());
                Edit(client, "remove", shown: "Department");
                try
                {
                    // This post sends only the token and no button. The fresh sign-in below still
                    // sees the change, so the settings stay with the user.
                    client.Follow(client.PostForm("Column/EditColumn", "__RequestVerificationToken", client.Token("Home/About")));
                    using (var again = new Client().SignIn())
                    {
                        var list = again.Page("Home/Index?isComputerList=true");
                        Assert.DoesNotContain("sortColumn=Department", list);
                        // User comes after LockTimerString in the header links because the bottom
                        // move was kept.
                        Assert.True(list.IndexOf("sortColumn=User") > list.IndexOf("sortColumn=LockTimerString"));
                    }
                }
                finally
                {
                    Client.Text(client.Get("Column/EditColumn"));
                    // Whatever failed above, reset brings Department back and the next post stores
                    // the defaults, so other tests see the standard columns.
                    Assert.Contains("Department", Edit(client, "reset"));
                    client.PostForm("Column/EditColumn", "__RequestVerificationToken", client.Token("Home/About"));
                }
            }
        }

        [Fact]
        public void ComputerDetailShowsItsMonitorsAndTheMonitorsMovedAway()
        {
            var computer = Server.AddComputer("PC-DETAIL");
            var other = Server.AddComputer("PC-DETAIL-NEW");
            Monitor(computer, "DETAIL-HERE");
            // DETAIL-MOVED now belongs to the other computer, with LastComputerId pointing at this
            // one and a Moved time set.
            Server.Sql("INSERT INTO Monitors (GroupId, Model, Serial, ComputerId, LastComputerId, Moved) VALUES (1, 'ModelA', 'DETAIL-MOVED', @p0, @p1, @p2)", other, computer, DateTime.Now);
            // A second group holding one computer, whose detail page must answer 404 Not Found.
            var group = Server.Sql("INSERT INTO Groups (Name, DefaultGroup, Interval) VALUES ('other', 0, 60)");
            var foreign = Server.Sql("INSERT INTO Computers (GroupId, Name) VALUES (@p0, 'PC-FOREIGN')", group);
            using (var client = new Client().SignIn())
            {
                var page = client.Page("Client/Detail/" + computer + "?n=1");
                Assert.Contains("PC-DETAIL", page);
                // Searching from the start of the monitors section shows that the serial sits in
                // that section.
                Assert.Contains("DETAIL-HERE", page.Substring(page.IndexOf("id=\"monitors\"")));
                var moved = page.Substring(page.IndexOf("id=\"movedMonitors\""));
                Assert.Contains("DETAIL-MOVED", moved);
                Assert.Contains("PC-DETAIL-NEW", moved);
                Assert.Equal(HttpStatusCode.NotFound, client.Get("Client/Detail/" + foreign).StatusCode);
            }
        }
    }
}
