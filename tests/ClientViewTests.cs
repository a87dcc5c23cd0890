using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using prilaZa.Services;
using prilaZa.Time.Common.DTO;
using prilaZa.Time.UI;
using prilaZa.Time.UI.Services;
using prilaZa.Time.UI.WinForms.Views;
using prilaZa.Time.WinForms.Starter;
using Xunit;

namespace prilaZa.Tests
{
    /// <summary>
    /// The client's views, as MainView joins them, against the in-process server (under Xvfb).
    /// </summary>
    [Collection("server")]
    public class ClientViewTests
    {
        private readonly ServerFixture _server;
        private string _messageBox;

        public ClientViewTests(ServerFixture server)
        {
            _server = server;
            // The program's App.config routes, pointed at the test server.
            var file = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            var config = ConfigurationManager.OpenMappedExeConfiguration(file, ConfigurationUserLevel.None);
            foreach (var route in typeof(IRouting).GetProperties())
            {
                config.AppSettings.Settings.Remove(route.Name);
                config.AppSettings.Settings.Add(route.Name, (string)route.GetValue(_server.Routing));
            }
            config.Save();
            ConfigurationManager.RefreshSection("appSettings");
            // Mono's RefreshSection keeps the loaded file: drop it so that the next read loads it again.
            var system = typeof(ConfigurationManager).GetProperty("ConfigurationSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            system.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(system, null);
        }

        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        private static void Call(object owner, string name, params object[] args) =>
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);

        private static void Pump(Func<bool> done, Func<string> state = null)
        {
            var until = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < until, "timed out " + state?.Invoke());
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Answers every message box with the given result and keeps its caption.
        /// </summary>
        private System.Windows.Forms.Timer Answer(DialogResult result)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    _messageBox = box.Text;
                    box.DialogResult = result;
                }
            };
            timer.Start();
            return timer;
        }

        private MainView SignedIn(string name)
        {
            var main = new MainView();
            main.Show();
            main.InitializeAsync();
            Pump(() => Field<LoginView>(main, "_loginView") != null);
            var login = Field<LoginView>(main, "_loginView");
            Field<TextBox>(login, "userNameTextBox").Text = name;
            Field<TextBox>(login, "passwordTextBox").Text = name;
            Field<Button>(login, "okButton").PerformClick();
            Pump(() => Field<TimeCaptureView>(main, "_timeCaptureView") != null && ListView(main).Controls.Count > 0
                && Field<ListBox>(ListView(main), "workTimes").Enabled);
            return main;
        }

        private static TimeCaptureListView ListView(MainView main) => Field<TimeCaptureListView>(Field<TimeCaptureView>(main, "_timeCaptureView"), "_listView");

        private static TimeCaptureEditView EditView(MainView main) => Field<TimeCaptureEditView>(Field<TimeCaptureView>(main, "_timeCaptureView"), "_editView");

        [Fact]
        public void TimeCaptureViewShowsASampleEmployeesDay()
        {
            var account = _server.LogIn("carl");
            var readModels = new RestTimeCaptureReadModelService(_server.Routing, null, () => account.RefreshLogIn(), account.GetAccessToken, new NoLogger());
            var capture = new RestTimeCaptureService(_server.Routing, null, () => account.RefreshLogIn(), account.GetAccessToken, new NoLogger());
            var options = new OptionsServiceClient(_server.Routing, null, () => account.RefreshLogIn(), account.GetAccessToken, new NoLogger());
            var day = DateTime.Today.AddDays(-3);
            capture.CreateWorkDay(3, day).Wait();
            var workTime = WorkTimeDto.New(readModels.GetWorkDay(3, day).Result.Id, 3, day);
            workTime.Duration = TimeSpan.FromHours(3);
            workTime.ProjectId = 1;
            capture.CaptureWorkTime(workTime).Wait();

            var config = new prilaZa.Time.UI.Configuration(options, Path.GetTempFileName());
            var hub = new prilaZa.Time.Common.EventAggregator.EventHub();
            var statisticsView = new TimeCaptureStatisticsView(readModels, CancellationToken.None, hub);
            var listView = new TimeCaptureListView(readModels, capture, statisticsView, CancellationToken.None, hub, new NoLogger(), config);
            var editView = new TimeCaptureEditView(readModels, capture, CancellationToken.None, hub, new NoLogger(), config);
            using (var view = new TimeCaptureView(listView, editView, statisticsView))
            {
                view.Show();
                var initialized = view.InitializeAsync();
                Pump(() => initialized.IsCompleted);
                Field<MonthCalendar>(listView, "monthCalendar").SetDate(day);
                Call(listView, "monthCalendar_DateSelected", null, new DateRangeEventArgs(day, day));
                var workTimes = Field<ListBox>(listView, "workTimes");
                Pump(() => workTimes.Items.Count == 1);
                Assert.Equal("Cramer, Carl", Field<ComboBox>(listView, "employee").Text);
                Assert.Equal("3:00", Field<TextBox>(statisticsView, "workDuration").Text);
            }
        }

        [Fact]
        public void LoginRefusesAnEmptyNameAndAWrongPasswordThenOpensTodayWithTheCountdown()
        {
            var main = new MainView();
            main.Show();
            main.InitializeAsync();
            Pump(() => Field<LoginView>(main, "_loginView") != null);
            var login = Field<LoginView>(main, "_loginView");
            var message = Field<Label>(login, "messageLabel");
            Field<Button>(login, "okButton").PerformClick();
            Assert.Contains("Benutzernamen", message.Text);
            Field<TextBox>(login, "userNameTextBox").Text = "anna";
            Field<TextBox>(login, "passwordTextBox").Text = "wrong";
            Field<Button>(login, "okButton").PerformClick();
            Pump(() => message.Text.Contains("fehlgeschlagen"), () => message.Text);
            Assert.Null(Field<TimeCaptureView>(main, "_timeCaptureView"));

            Field<TextBox>(login, "passwordTextBox").Text = "anna";
            Field<Button>(login, "okButton").PerformClick();
            Pump(() => Field<TimeCaptureView>(main, "_timeCaptureView") != null, () => "view " + message.Text);
            Assert.Equal("Anna Albrecht", Field<ToolStripMenuItem>(main, "userMenuItem").Text);
            Assert.Equal(1, Field<MdiTabControl.TabControl>(main, "tabControl").TabPages.Count);
            Assert.True(Field<System.Windows.Forms.Timer>(main, "timer1").Enabled);
            Pump(() => Field<ToolStripStatusLabel>(main, "loginCountDownLabel").Text.StartsWith("Sie werden in"), () => Field<ToolStripStatusLabel>(main, "loginCountDownLabel").Text);
            main.Close();
        }
    }
}
