using System;
using System.Diagnostics;
using System.Net;

namespace ScreenInStyleServerLauncher
{
    class Program
    {
        static void Main(string[] args)
        {
            string serverName = null;

            try
            {
                string hostName = Dns.GetHostEntry(Environment.MachineName).HostName;

                // Prefer something other than 'localhost' if possible
                serverName = hostName;
            }
            catch (Exception) { }

            // Null here means the DNS lookup threw, so the address falls back to the local-only
            // name instead of the fully qualified host name.
            if (serverName == null)
                serverName = "localhost";

            // Passing a URL to Process.Start opens it in the default web browser. Mono on Linux
            // finds xdg-open for a URL but never runs it, so there the opener is named.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "http://" + serverName + "/ScreenInStyle/");
            else
                Process.Start("http://" + serverName + "/ScreenInStyle/");
        }
    }
}
