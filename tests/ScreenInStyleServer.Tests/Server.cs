using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;
using Xunit;

namespace ScreenInStyleServer.Tests
{
    /// <summary>
    /// Runs the README's start command on a port of its own, with a fresh database, for the
    /// tests of the server collection.
    /// </summary>
    public sealed class Server : IDisposable
    {
        public const string Port = "18080";
        public static readonly string Root = FindRoot();
        public static readonly string WebRoot = Path.Combine(Root, "ScreenInStyleServer");
        public static readonly string Database = Path.Combine(WebRoot, "App_Data", "ScreenInStyle.db");
        private readonly Process process;

        public Server()
        {
            File.Delete(Database);
            var start = new ProcessStartInfo("bash", Path.Combine(Root, "start.sh")) { UseShellExecute = false };
            start.EnvironmentVariables["PORT"] = Port;
            start.EnvironmentVariables["FASTCGI_PORT"] = "19080";
            process = Process.Start(start);
            using (var client = new Client())
            {
                for (var i = 0; i < 240; i++)
                {
                    try
                    {
                        if (client.Get("Account/Login").StatusCode == HttpStatusCode.OK) return;
                    }
                    catch (Exception) { }
                    Thread.Sleep(500);
                }
            }
            throw new TimeoutException("The server did not start.");
        }

        public void Dispose()
        {
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit(30000);
        }

        private static string FindRoot()
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "start.sh"))) folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            return folder;
        }

        /// <summary>Runs SQL on the application's database; returns its first value.</summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (var connection = new SqliteConnection("Data Source=" + Database))
            {
                connection.Open();
                using (var command = new SqliteCommand(sql, connection))
                {
                    for (var i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                    return command.ExecuteScalar();
                }
            }
        }

        /// <summary>Runs SQL on the application's database; returns the id of the last inserted row.</summary>
        public static int Sql(string sql, params object[] values)
        {
            return Convert.ToInt32(Scalar(sql + "; SELECT last_insert_rowid()", values));
        }

        /// <summary>Adds a folder of the default group, so a test's rows stay apart from others'.</summary>
        public static int AddFolder(string name)
        {
            return Sql("INSERT INTO Folders (GroupId, Name, DefaultFolder, AppConfigEnabled) VALUES (1, @p0, 0, 0)", name);
        }

        /// <summary>The list page's selection of the given computers or monitors, as posted.</summary>
        public static string[] Rows(string idName, params int[] ids)
        {
            return ids.SelectMany((id, i) => new[] { "selectedRows[" + i + "]." + idName, id.ToString(), "selectedRows[" + i + "].IsSelected", "true" }).ToArray();
        }

        /// <summary>Adds a computer of the default group in the given folder; returns its id.</summary>
        public static int AddComputer(string name, int folderId = 1, string extraColumns = "", params object[] extraValues)
        {
            var names = "GroupId, Name, FolderId, LastDetected, Created" + extraColumns;
            var parameters = string.Join(", ", Enumerable.Range(0, 5 + extraValues.Length).Select(i => "@p" + i));
            var values = new object[] { 1, name, folderId, DateTime.Now, DateTime.Now }.Concat(extraValues).ToArray();
            return Sql("INSERT INTO Computers (" + names + ") VALUES (" + parameters + ")", values);
        }
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<Server>
    {
    }

    /// <summary>
    /// A browser of the tests: keeps cookies, does not follow redirects, and posts forms with
    /// the anti-forgery token of the page they come from.
    /// </summary>
    public sealed class Client : IDisposable
    {
        private readonly HttpClient http;

        public Client()
        {
            http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() })
            {
                BaseAddress = new Uri("http://127.0.0.1:" + Server.Port + "/ScreenInStyle/")
            };
        }

        public HttpResponseMessage Get(string path)
        {
            return http.GetAsync(path).Result;
        }

        public string Page(string path)
        {
            var response = Follow(Get(path));
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>Follows redirects from a response and returns the last one.</summary>
        public HttpResponseMessage Follow(HttpResponseMessage response)
        {
            for (var i = 0; i < 10 && (int)response.StatusCode / 100 == 3; i++)
            {
                response = http.GetAsync(response.Headers.Location).Result;
            }
            return response;
        }

        public HttpResponseMessage Post(string formPage, string action, params string[] fields)
        {
            return PostForm(action, new[] { "__RequestVerificationToken", Token(formPage) }.Concat(fields).ToArray());
        }

        /// <summary>The anti-forgery token of a page's form.</summary>
        public string Token(string page)
        {
            return Regex.Match(Page(page), "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]*)\"").Groups[1].Value;
        }

        public HttpResponseMessage PostForm(string action, params string[] fields)
        {
            var pairs = new List<KeyValuePair<string, string>>();
            for (var i = 0; i < fields.Length; i += 2) pairs.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            return http.PostAsync(action, new FormUrlEncodedContent(pairs)).Result;
        }

        public HttpResponseMessage PostContent(string action, HttpContent content)
        {
            return http.PostAsync(action, content).Result;
        }

        public static string Text(HttpResponseMessage response)
        {
            return WebUtility.HtmlDecode(response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>Signs in as the administrator and fills the session, as the login page does.</summary>
        public Client SignIn()
        {
            Follow(Post("Account/Login", "Account/Login", "Password", "password"));
            return this;
        }

        public void Dispose()
        {
            http.Dispose();
        }
    }
}
