/*
 * Drives the computer and monitor command pages through a signed-in Client and checks what each
 * command stored by reading the rows back with Server.Scalar. Each flow posts the list's Dispatch
 * form with selected rows and a button name, follows the redirect to the command page, then posts
 * that page's form; the Send and Retry posts that follow carry no row ids, so their targets come
 * from the earlier Dispatch post. Rows are seeded directly with Server.AddComputer and AddMonitor
 * under distinct names or serials. The server collection keeps these tests from running in
 * parallel with the other tests in that collection.
 */
using System;
using System.Linq;
using System.Net;
using Xunit;

namespace ScreenInStyleServer.Tests
{
    [Collection("server")]
    public class CommandTest
    {
        /// <summary>
        /// All three application groups are unchecked, so the form has nothing to send and answers
        /// with the select-at-least-one message.
        /// </summary>
        private static readonly string[] NoAppGroups = { "checkBoxInfo[Power]", "false", "checkBoxInfo[PowerTimer]", "false", "checkBoxInfo[MultiMonitorSync]", "false" };

        /// <summary>
        /// Appends name and value pairs to a form field list and returns a new array; the fields
        /// alternate between name and value.
        /// </summary>
        private static string[] With(string[] fields, params string[] more)
        {
            return fields.Concat(more).ToArray();
        }

        /// <summary>
        /// The column name is spliced into the SQL and only the id is a parameter, so column must
        /// be a literal column name; a NULL column comes back as DBNull.Value.
        /// </summary>
        private static object Computer(string column, int id)
        {
            return Server.Scalar("SELECT " + column + " FROM Computers WHERE Id = @p0", id);
        }

        private static object Monitor(string column, int id)
        {
            return Server.Scalar("SELECT " + column + " FROM Monitors WHERE Id = @p0", id);
        }

        private static int AddMonitor(int computer, string model, bool supported, string extraColumns = "", params object[] extraValues)
        {
            var values = new object[] { model, "CMD-" + Guid.NewGuid().ToString("N").Substring(0, 8), computer, supported }.Concat(extraValues).ToArray();
            var parameters = string.Join(", ", Enumerable.Range(0, values.Length).Select(i => "@p" + i));
            return Server.Sql("INSERT INTO Monitors (GroupId, Model, Serial, ComputerId, Supported" + extraColumns + ") VALUES (1, " + parameters + ")", values);
        }

        [Fact]
        public void SendsApplicationSettingsFromTheListAndFromTheDetailPage()
        {
            var first = Server.AddComputer("PC-SEND-1");
            var second = Server.AddComputer("PC-SEND-2");
            using (var client = new Client().SignIn())
            {
                // Selecting both computers and pressing the send button redirects to the
                // application settings page, which this post follows.
                var page = Client.Text(client.Follow(client.Post("Home/Index", "Computer/Dispatch?n=1", With(Server.Rows("ComputerId", first, second), "sendComputerCommandButton", "Send"))));
                Assert.Contains("Send Application Settings", page);
                Assert.Contains("Please select at least one item.", Client.Text(client.Post("ComputerCommand/Send", "ComputerCommand/Send", NoAppGroups)));
                // A lock timer of 600 with a sleep timer of 300 is refused, since 300 is shorter
                // than 600.
                Assert.Contains("The sleep timer must be longer than the lock timer.", Client.Text(client.Post("ComputerCommand/Send", "ComputerCommand/Send",
                    "checkBoxInfo[Power]", "false", "checkBoxInfo[PowerTimer]", "true", "checkBoxInfo[MultiMonitorSync]", "false",
                    "AppConfig.MonitorOffTimer", "60", "AppConfig.LockTimer", "600", "AppConfig.SleepTimer", "300")));
                // A sleep timer of 0 with a lock timer of 600 passes, and success redirects to the
                // application root.
                var sent = client.Post("ComputerCommand/Send", "ComputerCommand/Send",
                    "checkBoxInfo[Power]", "false", "checkBoxInfo[PowerTimer]", "true", "checkBoxInfo[MultiMonitorSync]", "false",
                    "AppConfig.MonitorOffTimer", "300", "AppConfig.LockTimer", "600", "AppConfig.SleepTimer", "0");
                Assert.Equal("/ScreenInStyle/", sent.Headers.Location.ToString());
                foreach (var id in new[] { first, second })
                {
                    // Only the checked PowerTimer group's three timers are stored for each
                    // selected computer, and status 0 is what the list then shows as Not Sent.
                    Assert.Equal("{\"MonitorOffTimer\":300,\"LockTimer\":600,\"SleepTimer\":0}", Computer("CommandParameter", id));
                    Assert.Equal(0, Computer("CommandStatus", id));
                    Assert.Equal(true, Computer("Protected", id));
                }
                Assert.Contains("Not Sent", client.Page("Home/Index?isComputerList=true&selectedFolderId=1"));

                // When sent from the detail page, the computerId in the query and the form targets
                // one computer, and the redirect goes back to its Client/Detail page.
                var fromDetail = client.Post("ComputerCommand/Send?computerId=" + first, "ComputerCommand/Send", With(new[] { "computerId", first.ToString() },
                    "checkBoxInfo[Power]", "false", "checkBoxInfo[PowerTimer]", "false", "checkBoxInfo[MultiMonitorSync]", "true", "AppConfig.MultiMonitorSyncColorMode", "true"));
                Assert.EndsWith("/Client/Detail/" + first, fromDetail.Headers.Location.ToString());
                Assert.Contains("PC-SEND-1", Client.Text(client.Follow(fromDetail)));
                Assert.Contains("MultiMonitorSyncColorMode", (string)Computer("CommandParameter", first));
            }
        }

        [Fact]
        public void RetriesAndClearsComputerCommandsAndShowsTheirDetail()
        {
            // Seeds a computer with an old command: code OLD, a JSON parameter and status 2, which
            // the detail page shows as Failed.
            var computer = Server.AddComputer("PC-RETRY", 1, ", CommandCode, CommandParameter, CommandStatus", "OLD", "{\"MonitorOffTimer\":300,\"PowerButtonSync\":true}", 2);
            using (var client = new Client().SignIn())
            {
                var detail = client.Page("ComputerCommand/Detail?computerId=" + computer + "&fromClient=true");
                Assert.Contains("OLD", detail);
                Assert.Contains("Failed", detail);
                var parameter = detail.Substring(detail.IndexOf("id=\"parameter\""));
                // The stored MonitorOffTimer of 300 is shown as 5 minutes (300 divided by 60), and
                // PowerButtonSync true is shown as On.
                Assert.Matches("Monitor off timer \\(minutes\\)</th><td>5\\s*</td>", parameter);
                Assert.Matches("Sync power button</th><td>On</td>", parameter);

                Assert.Contains("Retry Computer Command", Client.Text(client.Follow(client.Post("Home/Index", "Computer/Dispatch?n=1", With(Server.Rows("ComputerId", computer), "retryComputerCommandButton", "Retry")))));
                client.Post("ComputerCommand/Retry", "ComputerCommand/Retry");
                // Retrying rewrites the code to one that contains -2- and resets the status to 0.
                Assert.Contains("-2-", (string)Computer("CommandCode", computer));
                Assert.Equal(0, Computer("CommandStatus", computer));

                // Clear empties both the code and the parameter, after which the command detail
                // page answers 404.
                var cleared = client.Post("ComputerCommand/Clear?computerId=" + computer, "ComputerCommand/Clear", "computerId", computer.ToString());
                Assert.EndsWith("/Client/Detail/" + computer, cleared.Headers.Location.ToString());
                Assert.Equal(DBNull.Value, Computer("CommandCode", computer));
                Assert.Equal(DBNull.Value, Computer("CommandParameter", computer));
                Assert.Equal(HttpStatusCode.NotFound, client.Get("ComputerCommand/Detail?computerId=" + computer).StatusCode);
            }
        }

        /// <summary>
        /// Builds fields that switch on EcoView Auto with advanced settings and give its maximum
        /// and minimum points as brightness and ambient light level.
        /// </summary>
        private static string[] AutoEcoView(int max, int maxLevel, int min, int minLevel)
        {
            return new[] { "checkBoxInfo[AutoEcoView]", "true", "AutoEcoView", "true", "checkBoxInfo[AutoEcoViewAdvancedSettings]", "true",
                "AutoEcoViewMaxPointBrightness", max.ToString(), "AutoEcoViewMaxPointAmbientLightLevel", maxLevel.ToString(),
                "AutoEcoViewMinPointBrightness", min.ToString(), "AutoEcoViewMinPointAmbientLightLevel", minLevel.ToString() };
        }

        [Fact]
        public void SendsMonitorSettingsWithTheAutoEcoViewPointsOfTheModel()
        {
            var computer = Server.AddComputer("PC-MONITOR-SEND");
            var levels = AddMonitor(computer, "ModelA", true);
            var noMinimumTable = AddMonitor(computer, "ModelB", true);
            var unsupported = AddMonitor(computer, "UnknownModel", false);
            using (var client = new Client().SignIn())
            {
                // A selection holding only the unsupported monitor is refused; the mixed selection
                // below is accepted, and the unsupported monitor is then skipped.
                Assert.Contains("Please select supported monitor to apply.", Client.Text(client.Follow(client.Post("Home/Index", "Computer/Dispatch?n=1",
                    With(Server.Rows("MonitorId", unsupported), "sendMonitorCommandButton", "Send")))));

                Assert.Contains("Send Monitor Settings", Client.Text(client.Follow(client.Post("Home/Index", "Computer/Dispatch?n=1",
                    With(Server.Rows("MonitorId", levels, noMinimumTable, unsupported), "sendMonitorCommandButton", "Send")))));
                // A maximum brightness of 25 is refused, while 80 with the same other values is
                // accepted below.
                Assert.Contains("The EcoView Auto Brightness points are not valid for this monitor.", Client.Text(client.Post("MonitorCommand/Send", "MonitorCommand/Send", AutoEcoView(25, 1, 20, 0))));
                // An out-of-range brightness, and a color mode that excludes EcoView Optimizer,
                // are each refused with their own message.
                Assert.Contains("Brightness must be between 0 and 100.", Client.Text(client.Post("MonitorCommand/Send", "MonitorCommand/Send",
                    "checkBoxInfo[ColorMode]", "true", "ColorMode", "22", "checkBoxInfo[Brightness]", "true", "Brightness", "120")));
                Assert.Contains("EcoView Optimizer cannot be used with this color mode.", Client.Text(client.Post("MonitorCommand/Send", "MonitorCommand/Send",
                    "checkBoxInfo[ColorMode]", "true", "ColorMode", "8", "checkBoxInfo[EcoViewOptimizer]", "true", "EcoViewOptimizer", "true")));

                var sent = client.Post("MonitorCommand/Send", "MonitorCommand/Send", AutoEcoView(80, 1, 20, 0));
                Assert.Equal("/ScreenInStyle/", sent.Headers.Location.ToString());
                // ModelA has its own ambient light tables: the inflection point is the mean of the
                // chosen levels' values (400 and 10) and of the doubled brightnesses.
                var withLevels = (string)Monitor("CommandParameter", levels);
                // The maximum brightness 80 is stored doubled as 160; with the minimum 20 doubled
                // to 40, the inflection brightness is (160 + 40) / 2 = 100, and its ambient light
                // is (400 + 10) / 2 = 205.
                Assert.Contains("\"AutoEcoViewMaxPointBrightness\":160", withLevels);
                Assert.Contains("\"AutoEcoViewInflectionPointBrightness\":100", withLevels);
                Assert.Contains("\"AutoEcoViewInflectionPointAmbientLight\":205", withLevels);
                // ModelB has no minimum table, so its inflection point has no ambient light.
                Assert.Contains("\"AutoEcoViewInflectionPointAmbientLight\":0", (string)Monitor("CommandParameter", noMinimumTable));
                // The unsupported monitor gets no parameter at all.
                Assert.Equal(DBNull.Value, Monitor("CommandParameter", unsupported));
                Assert.Equal(0, Monitor("CommandStatus", levels));
            }
        }

        [Fact]
        public void RetriesAndClearsMonitorCommandsAndShowsTheirDetail()
        {
            var computer = Server.AddComputer("PC-MONITOR-RETRY");
            // Seeds an old monitor command with status 1 and info details "partly", which the
            // detail page shows as Some Failure; ColorMode 4 is shown as sRGB.
            var monitor = AddMonitor(computer, "ModelA", true, ", CommandCode, CommandParameter, CommandStatus, CommandInfoDetails", "OLD-M", "{\"ColorMode\":4,\"Brightness\":55}", 1, "partly");
            using (var client = new Client().SignIn())
            {
                var detail = client.Page("MonitorCommand/Detail?monitorId=" + monitor + "&computerId=" + computer + "&fromClient=true");
                Assert.Contains("Some Failure", detail);
                Assert.Contains("sRGB", detail.Substring(detail.IndexOf("id=\"parameter\"")));

                client.Post("MonitorCommand/Retry?monitorId=" + monitor, "MonitorCommand/Retry", "monitorId", monitor.ToString());
                Assert.Contains("-2-", (string)Monitor("CommandCode", monitor));
                // Retry also clears the stored failure details.
                Assert.Equal(DBNull.Value, Monitor("CommandInfoDetails", monitor));

                var cleared = client.Post("MonitorCommand/Clear?monitorId=" + monitor, "MonitorCommand/Clear", "monitorId", monitor.ToString(), "computerId", computer.ToString());
                // Clearing a monitor command redirects to the owning computer's detail page, which
                // the posted computerId names.
                Assert.EndsWith("/Client/Detail/" + computer, cleared.Headers.Location.ToString());
                Assert.Equal(DBNull.Value, Monitor("CommandCode", monitor));
            }
        }
    }
}
