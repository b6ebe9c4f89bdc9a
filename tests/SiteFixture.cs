/*
 * Brings up the whole site once for the test classes in the "site" collection and tears it down
 * afterwards. It also supplies the Browser and Db helpers those tests use. The constructor starts
 * the database server script on 14330 with a new temp file built from the schema and seed scripts,
 * then the Mono FastCGI server on 9000, then nginx on 8080. It waits on each port before starting
 * the next process, so each one finds its upstream listening.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace tests
{
    /// <summary>
    /// Starts the SQL Server stand-in on a fresh database with the test data, fastcgi-mono-server4
    /// for the web root and nginx on 127.0.0.1, and stops them by process id at the end.
    /// </summary>
    public class SiteFixture : IDisposable
    {
        public const string Address = "http://127.0.0.1:8080/";
        /// <summary>
        /// Paths to the stubs, schema, seed data, web root and nginx config all hang off this
        /// folder.
        /// </summary>
        public static readonly string Root = FindRoot();
        readonly List<Process> processes = new List<Process>();
        /// <summary>
        /// A new file name per fixture, so each run starts from the schema and seed scripts alone.
        /// </summary>
        readonly string database = Path.Combine(Path.GetTempPath(), "shop-tests-" + Guid.NewGuid().ToString("N") + ".db");

        public SiteFixture()
        {
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(Path.Combine(Root, ".run"));
            Start("python3", Quote(Path.Combine(Root, "stubs", "sqlserver.py")) + " 14330 " + Quote(database) + " "
                + Quote(Path.Combine(Root, "001_web", "src", "App_Data", "schema.sql")) + " "
                + Quote(Path.Combine(Root, "tests", "data", "seed.sql")));
            WaitForPort(14330);
            Start("fastcgi-mono-server4", "--applications=/:" + Path.Combine(Root, "001_web", "src") + " --socket=tcp:127.0.0.1:9000");
            WaitForPort(9000);
            // -p makes Root the prefix that the relative host/nginx.conf resolves against. "daemon
            // off" keeps nginx in the foreground, so the recorded process is the one Dispose
            // kills.
            Start("nginx", "-p " + Quote(Root + "/") + " -c host/nginx.conf -g \"daemon off;\"");
            WaitForPort(8080);
        }

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "shop.slnx")))
            {
                // TrimEnd drops the trailing slash of BaseDirectory. Without it, GetDirectoryName
                // would return the same folder and the loop would not move up.
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return dir;
        }

        static string Quote(string s)
        {
            // Keeps a path containing spaces as one argument.
            return "\"" + s + "\"";
        }

        void Start(string file, string arguments)
        {
            // Without shell execution the Process object is the program itself, which is what
            // Dispose later kills.
            var info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, WorkingDirectory = Root };
            processes.Add(Process.Start(info));
        }

        static void WaitForPort(int port)
        {
            // Tries up to 300 times, 100 ms apart, so about 30 seconds, before throwing
            // TimeoutException.
            for (int i = 0; i < 300; i++)
            {
                try
                {
                    // A successful connect is enough, and the client is closed at once.
                    using (var client = new TcpClient("127.0.0.1", port))
                    {
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new TimeoutException("nothing listens on port " + port);
        }

        public void Dispose()
        {
            // Stops nginx first, then FastCGI, then the database server, the reverse of start
            // order.
            processes.Reverse();
            foreach (Process process in processes)
            {
                try
                {
                    // Kill throws InvalidOperationException for an already exited process.
                    // Ignoring it lets the remaining processes stop and the file still be deleted.
                    process.Kill();
                    process.WaitForExit(10000);
                }
                catch (InvalidOperationException)
                {
                }
            }
            File.Delete(database);
        }
    }

    /// <summary>
    /// Binds the name "site" to SiteFixture, so every class marked [Collection("site")] shares one
    /// instance and those classes run one after another.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }

    /// <summary>
    /// A browser's part of a visit: keeps the cookies, and posts a page's form back with its
    /// hidden fields.
    /// </summary>
    public class Browser
    {
        readonly HttpClient client;
        /// <summary>
        /// Holds the body of the last response. Post reads its hidden fields from here, so a Post
        /// must follow a request for the page whose form it submits.
        /// </summary>
        public string Page = "";

        public Browser()
        {
            // The cookie container carries the login session between requests. Redirects are
            // returned to the caller, not followed.
            client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false });
            client.BaseAddress = new Uri(SiteFixture.Address);
            client.Timeout = TimeSpan.FromMinutes(3);
        }

        public HttpResponseMessage Get(string url)
        {
            // Blocks on Result, so every request is synchronous.
            HttpResponseMessage response = client.GetAsync(url).Result;
            Page = response.Content.ReadAsStringAsync().Result;
            return response;
        }

        public HttpResponseMessage Post(string url, params string[] fields)
        {
            var form = new Dictionary<string, string>();
            // Copies ASP.NET hidden fields named with two underscores and capitals, such as
            // __VIEWSTATE, and HTML-decodes their values. The pattern needs exactly this attribute
            // order.
            foreach (Match m in Regex.Matches(Page, "<input type=\"hidden\" name=\"(__[A-Z]+)\" id=\"\\w+\" value=\"([^\"]*)\""))
            {
                form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            }
            // The fields are name and value pairs, and a pair overrides a hidden field of the same
            // name. An odd count throws IndexOutOfRangeException.
            for (int i = 0; i < fields.Length; i += 2)
            {
                form[fields[i]] = fields[i + 1];
            }
            HttpResponseMessage response = client.PostAsync(url, new FormUrlEncodedContent(form)).Result;
            Page = response.Content.ReadAsStringAsync().Result;
            return response;
        }

        public HttpResponseMessage LogIn(string name, string password)
        {
            // The login form is fetched first so that its view state can be posted back. The
            // button's name and value are included so the page handles the post as its click.
            Get("Company_login.aspx");
            return Post("Company_login.aspx", "Login1$txtName", name, "Login1$txtPassword", password, "Login1$btnLogin", "Login");
        }
    }

    /// <summary>
    /// Runs SQL on the test database, for the settings that no page changes.
    /// </summary>
    public static class Db
    {
        public static void Execute(string sql)
        {
            // Uses the connection string from the shujuc library, so these helpers run SQL on the
            // same database that library reaches.
            using (var connection = new System.Data.SqlClient.SqlConnection(shujuc.ConnectionString.GetConnectionString()))
            {
                connection.Open();
                new System.Data.SqlClient.SqlCommand(sql, connection).ExecuteNonQuery();
            }
        }

        public static string Scalar(string sql)
        {
            using (var connection = new System.Data.SqlClient.SqlConnection(shujuc.ConnectionString.GetConnectionString()))
            {
                connection.Open();
                // Convert.ToString turns a null or DBNull result into an empty string.
                return System.Convert.ToString(new System.Data.SqlClient.SqlCommand(sql, connection).ExecuteScalar());
            }
        }
    }
}
