/*
 * Starts the launcher under mono with a PATH whose first entry holds a shell-script xdg-open. It
 * waits for the launcher and then for the script's record file, and compares the recorded address
 * with one built from this machine's host name.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ScreenInStyleServer.Tests
{
    public class LauncherTest
    {
        // The launcher hands the site's address to the desktop's URL opener; an xdg-open of the
        // test's own, first on PATH, records what it was given.
        [Fact]
        public void LauncherOpensTheSiteOnThisHost()
        {
            var folder = Path.Combine(Path.GetTempPath(), "launcher-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var record = Path.Combine(folder, "opened");
            var opener = Path.Combine(folder, "xdg-open");
            // The script writes its first argument into the record file.
            File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" > '" + record + "'\n");
            // chmod makes the script executable so it can run from PATH.
            Process.Start("chmod", "+x " + opener).WaitForExit();

            var start = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ScreenInStyleServerLauncher.exe"))
            {
                UseShellExecute = false
            };
            // Putting the temp folder first makes this xdg-open win over any installed one.
            start.EnvironmentVariables["PATH"] = folder + ":" + Environment.GetEnvironmentVariable("PATH");
            using (var launcher = Process.Start(start))
            {
                launcher.WaitForExit(60000);
            }
            // The opener may finish after the launcher exits, so the test polls up to 100 times at
            // 100 ms, about 10 seconds.
            for (var i = 0; i < 100 && !File.Exists(record); i++)
            {
                System.Threading.Thread.Sleep(100);
            }

            string host;
            // The expected host is this machine's DNS name, or localhost if the lookup throws.
            try { host = System.Net.Dns.GetHostEntry(Environment.MachineName).HostName; }
            catch (Exception) { host = "localhost"; }
            Assert.Equal("http://" + host + "/ScreenInStyle/", File.ReadAllText(record).Trim());
        }
    }
}
