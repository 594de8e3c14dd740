/*
 * Drives the signed-in web client through folder and computer actions and checks each result in
 * the rendered pages and directly in the database through Server. Each test seeds its own folders
 * and computers with Server.AddFolder and Server.AddComputer, signs in a fresh Client, posts
 * forms, and reads single values back with Server.Scalar or the Column helper. Validation failures
 * are checked by the message text in the response. Successful posts are checked by a 302 Found
 * status, or by following the redirect and then querying the stored rows. Folder 1 is treated as
 * the Default folder throughout.
 */
using System.Linq;
using System.Net;
using Xunit;

namespace ScreenInStyleServer.Tests
{
    /// <summary>
    /// The "server" collection makes xUnit run this class one test at a time with the other classes
    /// in that collection, not in parallel, because they all change state reached through Server.
    /// </summary>
    [Collection("server")]
    public class FolderAndComputerTest
    {
        private static object Column(string column, int computerId)
        {
            return Server.Scalar("SELECT " + column + " FROM Computers WHERE Id = @p0", computerId);
        }

        [Fact]
        public void CreatesAFolderThatBecomesTheSelectedOne()
        {
            using (var client = new Client().SignIn())
            {
                // An empty name and a 51-character name hit the required rule and the 50-character
                // limit, and the messages come back in the response text.
                Assert.Contains("Folder Name is required.", Client.Text(client.Post("Folder/CreateFolder", "Folder/CreateFolder", "Name", "")));
                Assert.Contains("Folder Name must be 50 characters or fewer.", Client.Text(client.Post("Folder/CreateFolder", "Folder/CreateFolder", "Name", new string('x', 51))));
                // The name is posted with surrounding spaces, and the lookup below uses the
                // trimmed name, so it proves the name was trimmed before storing.
                var created = client.Post("Folder/CreateFolder", "Folder/CreateFolder", "Name", "  Created folder ");
                // A successful create answers with the redirect status 302 Found.
                Assert.Equal(HttpStatusCode.Found, created.StatusCode);
                var id = System.Convert.ToInt32(Server.Scalar("SELECT Id FROM Folders WHERE Name = 'Created folder'"));
                // The computer is added after the create, and Home/Index is requested with no
                // folder id, so it shows only if the new folder became the selected one.
                Server.AddComputer("PC-IN-CREATED", id);
                Assert.Contains("PC-IN-CREATED", client.Page("Home/Index"));
            }
        }

        [Fact]
        public void RenamesAFolder()
        {
            var folder = Server.AddFolder("before rename");
            using (var client = new Client().SignIn())
            {
                // The post carries Id, GroupId and the new Name as form fields, and Follow
                // completes the redirect before the database is checked.
                client.Follow(client.Post("Folder/EditFolder/" + folder, "Folder/EditFolder", "Id", folder.ToString(), "GroupId", "1", "Name", "after rename"));
                Assert.Equal("after rename", Server.Scalar("SELECT Name FROM Folders WHERE Id = @p0", folder));
            }
        }

        [Fact]
        public void DeletingAFolderMovesItsComputersToTheDefaultFolderAndTheDefaultFolderStays()
        {
            var folder = Server.AddFolder("to delete");
            var computer = Server.AddComputer("PC-OF-DELETED", folder);
            using (var client = new Client().SignIn())
            {
                // The GET shows the confirmation page, and its text names Default as the place
                // where the computers go.
                Assert.Contains("computers of this folder move to the folder Default", Client.Text(client.Get("Folder/DeleteFolder/" + folder)));
                client.Follow(client.Post("Folder/DeleteFolder/" + folder, "Folder/DeleteFolder", "Id", folder.ToString()));
                Assert.Null(Server.Scalar("SELECT Id FROM Folders WHERE Id = @p0", folder));
                // FolderId 1 is the Default folder, so the computer was moved rather than removed
                // with its folder.
                Assert.Equal(1, Column("FolderId", computer));
                // Deleting folder 1 is refused. Following the redirect reaches the refusal
                // message, and the next line checks that the row survived.
                Assert.Contains("The default folder Default cannot be deleted.", Client.Text(client.Follow(client.Get("Folder/DeleteFolder/1"))));
                Assert.NotNull(Server.Scalar("SELECT Id FROM Folders WHERE Id = 1"));
            }
        }

        /// <summary>
        /// Builds the EditPolicy form: Id, group 1, a name, AppConfigEnabled, the three
        /// checkBoxInfo flags that choose which policy sections apply, then any extra name/value
        /// pairs. For example, Policy(5, "true", "false", "false", "A", "1") gives 8 + 6 + 2 = 16
        /// strings ending in "A", "1".
        /// </summary>
        private static string[] Policy(int folder, string power, string timer, string sync, params string[] fields)
        {
            return new[] { "Id", folder.ToString(), "GroupId", "1", "Name", "policy", "AppConfigEnabled", "true",
                "checkBoxInfo[Power]", power, "checkBoxInfo[PowerTimer]", timer, "checkBoxInfo[MultiMonitorSync]", sync }.Concat(fields).ToArray();
        }

        [Fact]
        public void EditsAFolderPolicyWithItsChecks()
        {
            var folder = Server.AddFolder("policy");
            // CommandStatus 1 and CommandCode "x" are stored on the computer so the test can see
            // that saving resets its command status.
            var computer = Server.AddComputer("PC-POLICY", folder, ", CommandStatus, CommandCode", 1, "x");
            using (var client = new Client().SignIn())
            {
                var path = "Folder/EditPolicy/" + folder;
                // All three checkboxes are false, so no section is chosen.
                Assert.Contains("Please select at least one item.", Client.Text(client.Post(path, "Folder/EditPolicy", Policy(folder, "false", "false", "false"))));
                // A sleep timer of 300 is below the monitor-off timer of 600, so the timer rule
                // fails.
                Assert.Contains("The sleep timer must be longer than the monitor off timer.", Client.Text(client.Post(path, "Folder/EditPolicy",
                    Policy(folder, "false", "true", "false", "AppConfig.MonitorOffTimer", "600", "AppConfig.LockTimer", "0", "AppConfig.SleepTimer", "300"))));
                // Only the multi-monitor sync section is on, and both brightness syncs are true,
                // which the rules forbid together.
                Assert.Contains("Brightness sync and EcoView Auto Brightness sync cannot both be on.", Client.Text(client.Post(path, "Folder/EditPolicy",
                    Policy(folder, "false", "false", "true", "AppConfig.MultiMonitorSyncBrightness", "true", "AppConfig.AutoEcoViewSync", "true"))));
                // The power section is on with lock-after-monitor-off true while the shortcut,
                // power button and sense syncs are all false. Only the start of the message is
                // checked.
                Assert.Contains("Lock after monitor off needs", Client.Text(client.Post(path, "Folder/EditPolicy",
                    Policy(folder, "true", "false", "false", "AppConfig.MonitorOffDesktopShortcut", "false", "AppConfig.PowerButtonSync", "false", "AppConfig.EcoViewSenseSync", "false", "AppConfig.LockAfterMonitorOff", "true"))));

                // The same power section, but with lock-after-monitor-off false and the desktop
                // shortcut true, passes every rule.
                var saved = client.Post(path, "Folder/EditPolicy",
                    Policy(folder, "true", "false", "false", "AppConfig.MonitorOffDesktopShortcut", "true", "AppConfig.PowerButtonSync", "false", "AppConfig.EcoViewSenseSync", "false", "AppConfig.LockAfterMonitorOff", "false"));
                Assert.Equal(HttpStatusCode.Found, saved.StatusCode);
                // AppConfig is stored as JSON text. The timer section was unchecked, so
                // MonitorOffTimer must be absent from it.
                var appConfig = (string)Server.Scalar("SELECT AppConfig FROM Folders WHERE Id = @p0", folder);
                Assert.Contains("\"MonitorOffDesktopShortcut\":true", appConfig);
                Assert.DoesNotContain("MonitorOffTimer", appConfig);
                Assert.Equal(true, Server.Scalar("SELECT AppConfigEnabled FROM Folders WHERE Id = @p0", folder));
                // Saving the policy left the folder's computer with a NULL CommandStatus.
                Assert.Equal(System.DBNull.Value, Column("CommandStatus", computer));
                // Reloading the policy page must still show the Power checkbox as checked.
                Assert.Contains("checked=\"checked\" id=\"checkBoxInfo_Power_\"", client.Page(path));
            }
        }

        [Fact]
        public void ListButtonsWithNothingSelectedSayWhatToSelect()
        {
            using (var client = new Client().SignIn())
            {
                // Each button posted with no selected rows is redirected back to the list with a
                // message for that button.
                Assert.Contains("Please select computer to apply.", Client.Text(client.Follow(client.Post("Home/Index", "Computer/Dispatch?n=1", "moveButton", "Move"))));
                Assert.Contains("Please select monitor to apply.", Client.Text(client.Follow(client.Post("Home/Index", "Computer/Dispatch?n=1", "editMonitorButton", "Edit"))));
                Assert.Contains("Please select supported monitor to apply.", Client.Text(client.Follow(client.Post("Home/Index", "Computer/Dispatch?n=1", "sendMonitorCommandButton", "Send"))));
            }
        }

        [Fact]
        public void MovesDeletesProtectsAndUnprotectsTheSelectedComputers()
        {
            var target = Server.AddFolder("move target");
            var first = Server.AddComputer("PC-ACTION-1");
            var second = Server.AddComputer("PC-ACTION-2");
            using (var client = new Client().SignIn())
            {
                // Server.Rows builds the selected-row fields for both computers. The Move button
                // renders a folder chooser that lists the target folder.
                var move = Client.Text(client.Post("Home/Index", "Computer/Dispatch?n=1", Server.Rows("ComputerId", first, second).Concat(new[] { "moveButton", "Move" }).ToArray()));
                Assert.Contains("move target", move);
                // The move itself posts the chosen selectedFolderId, and both rows must then point
                // at it.
                client.Post("Home/Index", "Computer/MoveComputer", Server.Rows("ComputerId", first, second).Concat(new[] { "selectedFolderId", target.ToString() }).ToArray());
                Assert.Equal(target, Column("FolderId", first));
                Assert.Equal(target, Column("FolderId", second));

                // Dispatch with the Protect button answers 200 OK with a page instead of a
                // redirect.
                Assert.Equal(HttpStatusCode.OK, client.Post("Home/Index", "Computer/Dispatch?n=1", Server.Rows("ComputerId", first).Concat(new[] { "protectButton", "Protect" }).ToArray()).StatusCode);
                client.Post("Home/Index", "Computer/ProtectComputer", Server.Rows("ComputerId", first));
                Assert.Equal(true, Column("Protected", first));
                client.Post("Home/Index", "Computer/UnprotectComputer", Server.Rows("ComputerId", first));
                // Unprotecting stores NULL in Protected, not false.
                Assert.Equal(System.DBNull.Value, Column("Protected", first));

                // Deleting the second computer leaves its row with a NULL FolderId, while the
                // first computer stays in the target folder.
                client.Post("Home/Index", "Computer/DeleteComputer", Server.Rows("ComputerId", second));
                Assert.Equal(System.DBNull.Value, Column("FolderId", second));
                Assert.Equal(target, Column("FolderId", first));
            }
        }

        [Fact]
        public void EditsTheAssetsOfComputersAndMonitors()
        {
            var first = Server.AddComputer("PC-ASSET-1");
            var second = Server.AddComputer("PC-ASSET-2");
            // The value Server.Sql returns is used as the new monitor's id. The monitor belongs to
            // group 1 and is attached to the first computer.
            var monitor = Server.Sql("INSERT INTO Monitors (GroupId, Model, Serial, ComputerId) VALUES (1, 'ModelA', 'ASSET-MON', @p0)", first);
            using (var client = new Client().SignIn())
            {
                // Editing one computer offers an Asset2 input, while editing two together offers
                // Asset1 but not Asset2.
                Assert.Contains("name=\"Asset2\"", Client.Text(client.Post("Home/Index", "Computer/Dispatch?n=1", Server.Rows("ComputerId", first).Concat(new[] { "editComputerButton", "Edit" }).ToArray())));
                var both = Client.Text(client.Post("Home/Index", "Computer/Dispatch?n=1", Server.Rows("ComputerId", first, second).Concat(new[] { "editComputerButton", "Edit" }).ToArray()));
                Assert.DoesNotContain("name=\"Asset2\"", both);
                Assert.Contains("name=\"Asset1\"", both);
                // Only Asset1 is enabled, so " TAG-7 " is trimmed and written to both computers
                // and the other assets are left alone.
                client.Post("Home/Index", "Computer/EditComputer", Server.Rows("ComputerId", first, second).Concat(new[] { "Asset1Enabled", "true", "Asset2Enabled", "false", "Asset3Enabled", "false", "Asset1", " TAG-7 " }).ToArray());
                Assert.Equal("TAG-7", Column("Asset1", first));
                Assert.Equal("TAG-7", Column("Asset1", second));
                // A 101-character asset exceeds the 100-character limit, and the error comes back
                // in the response.
                Assert.Contains("must be 100 characters or fewer", Client.Text(client.Post("Home/Index", "Computer/EditComputer",
                    Server.Rows("ComputerId", first).Concat(new[] { "Asset1Enabled", "true", "Asset2Enabled", "true", "Asset3Enabled", "true", "Asset1", new string('a', 101) }).ToArray())));

                // A monitor row carries the computer id, the monitor id and IsSelected.
                var rows = new[] { "selectedRows[0].ComputerId", first.ToString(), "selectedRows[0].MonitorId", monitor.ToString(), "selectedRows[0].IsSelected", "true" };
                Assert.Contains("name=\"Asset3\"", Client.Text(client.Post("Home/Index", "Computer/Dispatch?n=1", rows.Concat(new[] { "editMonitorButton", "Edit" }).ToArray())));
                // This monitor is in group 2 and has its own tag. Selecting it is refused as if
                // nothing were selected, and its tag must not appear.
                var foreign = Server.Sql("INSERT INTO Monitors (GroupId, Model, Serial, Asset1) VALUES (2, 'ModelA', 'FOREIGN-MON', 'FOREIGN-TAG')");
                var foreignRows = new[] { "selectedRows[0].ComputerId", first.ToString(), "selectedRows[0].MonitorId", foreign.ToString(), "selectedRows[0].IsSelected", "true" };
                var refused = Client.Text(client.Follow(client.Post("Home/Index", "Computer/Dispatch?n=1", foreignRows.Concat(new[] { "editMonitorButton", "Edit" }).ToArray())));
                Assert.DoesNotContain("FOREIGN-TAG", refused);
                Assert.Contains("Please select monitor to apply.", refused);
                // All three assets are enabled but only Asset3 is given, and that value is saved
                // on the monitor.
                client.Post("Home/Index", "Computer/EditMonitor", rows.Concat(new[] { "Asset1Enabled", "true", "Asset2Enabled", "true", "Asset3Enabled", "true", "Asset3", "MON-TAG" }).ToArray());
                Assert.Equal("MON-TAG", Server.Scalar("SELECT Asset3 FROM Monitors WHERE Id = @p0", monitor));
            }
        }
    }
}
