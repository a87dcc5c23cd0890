/*
 * Starts the real server host for the REST tests and hands out client services wired to it. The
 * constructor finds a free loopback port and builds a fresh SQLite file from the schema and
 * sample-data scripts. It then starts the host through the program's own builder, passing the
 * address and connection string as command-line settings. ServerCollection makes xUnit share one
 * instance across every test class in the "server" collection. LogIn clears the cached options and
 * signs a user in. The factory methods then build clients that take their tokens from that
 * signed-in account.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;
using prilaZa.Time.Common.Logging;
using prilaZa.Time.UI;
using prilaZa.Time.UI.Services;
using prilaZa.Time.UI.Services.REST;
using Xunit;

namespace prilaZa.Tests
{
    /// <summary>
    /// The server program's web host with its Startup, on a free port of 127.0.0.1, over a
    /// database made from the shipped schema and sample data.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        public IWebHost Host { get; }
        public TestRouting Routing { get; }

        public ServerFixture()
        {
            // Port 0 lets the operating system pick an unused port. The listener is stopped again
            // so the web host can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var baseUrl = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            // A new file name for each fixture, so every test run starts from the scripts' data
            // alone.
            var database = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            // Initializes the native SQLite provider before the first connection is opened.
            SQLitePCL.Batteries_V2.Init();
            using (var connection = new SqliteConnection("Data Source=" + database))
            {
                connection.Open();
                // The schema must run before the sample data, whose inserts need its tables.
                foreach (var script in new[] { "schema.sql", "sampledata.sql" })
                {
                    var command = connection.CreateCommand();
                    // Each script is read from the db folder next to the test binaries and
                    // executed whole as one command.
                    command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "db", script));
                    command.ExecuteNonQuery();
                }
            }

            // The command-line provider maps "ConnectionStrings:Access" to the connection string
            // named Access. Both the built configuration and the raw arguments go to the program's
            // builder.
            var args = new[] { "--urls=" + baseUrl, "--ConnectionStrings:Access=Data Source=" + database };
            var config = new ConfigurationBuilder().AddCommandLine(args).Build();
            Host = prilaZa.time.Program.CreateWebHostBuilder(config, args).Build();
            // Start returns once the host is listening, so the routes work as soon as the
            // constructor ends.
            Host.Start();
            Routing = new TestRouting(baseUrl);
        }

        /// <summary>
        /// OptionsServiceClient keeps the options it read for the whole process, so each sign-in
        /// of a test starts with none.
        /// </summary>
        public static void ForgetOptions()
        {
            ((System.Collections.IDictionary)typeof(prilaZa.Time.UI.Services.OptionsServiceClient)
                .GetField("_options", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null)).Clear();
        }

        /// <summary>
        /// The user name doubles as the password, as it does for the sample accounts. Wait blocks
        /// until sign-in ends, and a failure surfaces wrapped in an AggregateException.
        /// </summary>
        public RestAccountService LogIn(string name)
        {
            ForgetOptions();
            var account = new RestAccountService(Routing, new NoLogger());
            Task.Run(() => account.LogIn(name, name)).Wait();
            return account;
        }

        /// <summary>
        /// The account's refresh and its current access token are passed as delegates. Each request
        /// therefore reads whatever token the account holds at that moment, including one renewed
        /// after construction.
        /// </summary>
        public RestTimeCaptureReadModelService ReadModels(RestAccountService account) =>
            new RestTimeCaptureReadModelService(Routing, null, () => account.RefreshLogIn(), account.GetAccessToken, new NoLogger());

        public RestTimeCaptureService Capture(RestAccountService account) =>
            new RestTimeCaptureService(Routing, null, () => account.RefreshLogIn(), account.GetAccessToken, new NoLogger());

        public OptionsServiceClient Options(RestAccountService account) =>
            new OptionsServiceClient(Routing, null, () => account.RefreshLogIn(), account.GetAccessToken, new NoLogger());

        /// <summary>
        /// xUnit calls this once, after the last test of the collection.
        /// </summary>
        public void Dispose()
        {
            Host.Dispose();
        }
    }

    /// <summary>
    /// Test classes marked [Collection("server")] receive the same ServerFixture instance, and
    /// xUnit runs the tests of one collection one after another.
    /// </summary>
    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }

    /// <summary>
    /// Discards every message, so the client services can run without log output.
    /// </summary>
    public class NoLogger : ILogger
    {
        public void Debug(object message) { }
        public void Debug(object message, Exception exception) { }
        public void Error(object message) { }
        public void Error(object message, Exception exception) { }
        public void Fatal(object message) { }
        public void Fatal(object message, Exception exception) { }
        public void Info(object message) { }
        public void Info(object message, Exception exception) { }
        public void Warn(object message) { }
        public void Warn(object message, Exception exception) { }
    }

    /// <summary>
    /// The route table of api-routes.md at the test server's address.
    /// </summary>
    public class TestRouting : IRouting
    {
        /// <summary>
        /// The server address followed by "/api/", the common prefix of every route below.
        /// </summary>
        private readonly string _api;

        public TestRouting(string baseUrl)
        {
            _api = baseUrl + "/api/";
        }

        public string ComponentsInfos => _api + "info/components";
        public string LogIn => _api + "account/login";
        public string RefreshLogIn => _api + "account/refresh";
        /// <summary>
        /// Braced names such as {optionname} are left unfilled here, and the client services
        /// receive these templates as they are.
        /// </summary>
        public string GetOption => _api + "options/{optionname}?defaultValue={defaultvalue}";
        public string GetAuthorizedUsers => _api + "timecapture/employees";
        public string GetAuthorizedProjects => _api + "timecapture/employees/{employeeid}/projects";
        public string GetProjectWorkTimeTypings => _api + "timecapture/projects/{projectid}/typings";
        public string CreateWorkDay => _api + "timecapture/employees/{employeeid}/workdays/{date}";
        /// <summary>
        /// This template is the same as CreateWorkDay's.
        /// </summary>
        public string GetWorkDay => _api + "timecapture/employees/{employeeid}/workdays/{date}";
        public string ChangeBeginEnd => _api + "timecapture/workdays/{workdayid}/beginend";
        public string ChangeComment => _api + "timecapture/workdays/{workdayid}/comment";
        public string GetHolidayName => _api + "timecapture/employees/{employeeid}/holidays/{date}";
        public string GetEmployeeMonthStatistics => _api + "timecapture/employees/{employeeid}/statistics/{date}";
        public string GetWorkTime => _api + "timecapture/worktimes/{worktimeid}";
        /// <summary>
        /// Besides the workday in the path, this route carries the employee and the date as query
        /// parameters.
        /// </summary>
        public string InsertWorkTime => _api + "timecapture/workdays/{workdayid}/worktimes?employeeId={employeeid}&date={date}";
        public string UpdateWorkTime => _api + "timecapture/workdays/{workdayid}/worktimes/{worktimeid}";
        /// <summary>
        /// This template is the same as UpdateWorkTime's.
        /// </summary>
        public string DeleteWorkTime => _api + "timecapture/workdays/{workdayid}/worktimes/{worktimeid}";
    }
}
