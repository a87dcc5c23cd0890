/*
 * Drives the client's WinForms views against the in-process server. It reaches their private
 * fields and handlers through reflection, presses buttons, and then pumps messages until the views
 * reach an expected state. All UI work goes through OnUiThread onto one long-lived STA thread with
 * a Windows Forms synchronization context, so async handlers resume where the controls live. The
 * constructor rewrites the config file's route settings to the fixture's server before each test.
 * Tests that sign in through MainView end with Close, which unsubscribes the main view from the
 * static event hub that every MainView shares.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using prilaZa.Services;
using prilaZa.Time.Common.DTO;
using prilaZa.Time.Common.RM;
using prilaZa.Time.UI;
using prilaZa.Time.UI.Services;
using prilaZa.Time.UI.WinForms.Controls;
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
        /// <summary>
        /// The shared fixture of the "server" collection, which supplies the routes, sign-ins and
        /// service clients the tests use.
        /// </summary>
        private readonly ServerFixture _server;
        /// <summary>
        /// Caption of the last message box closed by an Answer timer. Tests set it to null before
        /// an action expected to raise a box, then pump until it is set again.
        /// </summary>
        private string _messageBox;

        /// <summary>
        /// Queue of work for the UI thread. It is static, so every test instance feeds the same
        /// thread.
        /// </summary>
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> UiWork = new System.Collections.Concurrent.BlockingCollection<Action>();
        /// <summary>
        /// Started on the first OnUiThread call and left running; as a background thread it does
        /// not keep the test process alive.
        /// </summary>
        private static Thread UiThread;

        /// <summary>
        /// Runs a test's UI work on one thread for all tests, as the program runs its forms, with
        /// awaits resuming on it.
        /// </summary>
        private static void OnUiThread(Action work)
        {
            if (UiThread == null)
            {
                UiThread = new Thread(() =>
                {
                    // Makes awaits inside the views post their continuations back to this thread,
                    // as they would in the program.
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    // Blocks while the queue is empty and runs each action in the order added. The
                    // loop never ends, because nothing calls CompleteAdding.
                    foreach (var next in UiWork.GetConsumingEnumerable())
                    {
                        next();
                    }
                }) { IsBackground = true };
                // Windows Forms controls expect a single-threaded apartment, and the apartment
                // state must be set before Start.
                UiThread.SetApartmentState(ApartmentState.STA);
                UiThread.Start();
            }

            // Holds a failure so it can be rethrown on the test thread with its original stack
            // trace; otherwise a failing assert would go unhandled on the UI thread instead of
            // failing the test.
            System.Runtime.ExceptionServices.ExceptionDispatchInfo failure = null;
            using (var done = new ManualResetEventSlim())
            {
                UiWork.Add(() =>
                {
                    try { work(); }
                    catch (Exception e) { failure = System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e); }
                    // Set even after a failure, so the waiting test thread is always released.
                    done.Set();
                });
                // The test thread blocks here, so only one test's UI work runs at a time.
                done.Wait();
            }
            failure?.Throw();
        }


        public ClientViewTests(ServerFixture server)
        {
            _server = server;
            // The program's App.config routes, pointed at the test server.
            var file = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            // Opens the config file of the running AppDomain, so that client code reading its
            // routes from app settings sees the test server's addresses.
            var config = ConfigurationManager.OpenMappedExeConfiguration(file, ConfigurationUserLevel.None);
            foreach (var route in typeof(IRouting).GetProperties())
            {
                // Each IRouting property name is an appSettings key. The old entry is removed
                // first, so each key ends up holding only the server's value.
                config.AppSettings.Settings.Remove(route.Name);
                config.AppSettings.Settings.Add(route.Name, (string)route.GetValue(_server.Routing));
            }
            config.Save();
            // Drops the cached section, so the next AppSettings read sees the saved routes.
            ConfigurationManager.RefreshSection("appSettings");
            // Mono's RefreshSection keeps the loaded file: drop it so that the next read loads it again.
            var system = typeof(ConfigurationManager).GetProperty("ConfigurationSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // The null-conditional leaves runtimes that lack this private field untouched.
            system.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(system, null);
        }

        /// <summary>
        /// Reads a private instance field by name. A wrong name makes GetField return null and the
        /// call throw NullReferenceException, and private fields of a base class are not found this
        /// way.
        /// </summary>
        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        /// <summary>
        /// Invokes a private handler directly, as the matching control event would. An exception
        /// inside it arrives wrapped in TargetInvocationException.
        /// </summary>
        private static void Call(object owner, string name, params object[] args) =>
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);

        /// <summary>
        /// Keeps the UI thread processing messages while a test waits, since the awaited view code
        /// resumes on this same thread; blocking it instead would stall the views. The test fails
        /// after 30 seconds, with state's text added to the message when given.
        /// </summary>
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
            // A Windows Forms timer ticks on the UI thread, and it keeps ticking while a modal
            // message box runs its own message loop, so a box opened inside a click handler still
            // gets answered.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // Boxes are found by their type's name. The list is copied with ToList first,
                // because setting DialogResult closes each box and changes OpenForms.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    _messageBox = box.Text;
                    box.DialogResult = result;
                }
            };
            timer.Start();
            // The caller disposes the timer to stop answering, as the edit test does before
            // switching from OK to Yes.
            return timer;
        }

        private MainView SignedIn(string name)
        {
            ServerFixture.ForgetOptions();
            var main = new MainView();
            main.Show();
            // Not awaited: the Pump calls below let its continuations run on this thread.
            main.InitializeAsync();
            Pump(() => Field<LoginView>(main, "_loginView") != null);
            var login = Field<LoginView>(main, "_loginView");
            // The name is used as the password too, which is what the fixture's accounts expect.
            Field<TextBox>(login, "userNameTextBox").Text = name;
            Field<TextBox>(login, "passwordTextBox").Text = name;
            Field<Button>(login, "okButton").PerformClick();
            // Signed in means more than the view existing. The list view must have its controls,
            // its entries box must be enabled and a work day must be loaded, or the first test
            // action could run against a view that is still loading.
            Pump(() => Field<TimeCaptureView>(main, "_timeCaptureView") != null && ListView(main).Controls.Count > 0
                && Field<ListBox>(ListView(main), "workTimes").Enabled && Field<WorkDayRM>(ListView(main), "_workDay") != null, () => "signed in");
            return main;
        }

        /// <summary>
        /// Closes the main view as the program does on exit: its views first, which ends their
        /// subscriptions to the shared event hub.
        /// </summary>
        private static void Close(MainView main)
        {
            Call(main, "CloseAllViews");
            main.Close();
            // _eventHub is static and shared by every MainView. Without unsubscribing, a main view
            // from an earlier test would keep receiving events raised in later tests.
            var hub = (prilaZa.Time.Common.EventAggregator.EventHub)typeof(MainView).GetField("_eventHub", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            hub.Unsubscribe(main);
        }

        private static void ChooseDate(TimeCaptureListView list, DateTime date)
        {
            // SetDate changes the calendar without raising DateSelected, which fires only for a
            // user's selection, so the handler is called by hand.
            Field<MonthCalendar>(list, "monthCalendar").SetDate(date);
            Call(list, "monthCalendar_DateSelected", null, new DateRangeEventArgs(date, date));
            // Done when the list is enabled again and the loaded day carries the chosen date. The
            // ?. covers the moment before any day is loaded.
            Pump(() => Field<ListBox>(list, "workTimes").Enabled && Field<WorkDayRM>(list, "_workDay")?.Date == date,
                () => "date " + date);
        }

        /// <summary>
        /// Chooses an employee as a user does, which leaves the focus in the employee box.
        /// </summary>
        private static void ChooseEmployee(TimeCaptureListView list, int employeeId)
        {
            var employee = Field<ComboBox>(list, "employee");
            employee.Focus();
            // Single throws when the id is missing from the box's list or appears twice.
            employee.SelectedItem = ((System.Collections.Generic.List<EmployeeRM>)employee.DataSource).Single(e => e.Id == employeeId);
            // Waits until the list has loaded that employee's day.
            Pump(() => Field<WorkDayRM>(list, "_workDay")?.EmployeeId == employeeId);
        }

        /// <summary>
        /// Starts a new entry from the list's strip and fills begin, end and the first project.
        /// </summary>
        private static void NewWorkTime(TimeCaptureListView list, TimeCaptureEditView edit, DateTime date, int beginHour, int endHour)
        {
            Field<ToolStripButton>(list, "newButton").PerformClick();
            // Waits for the edit view to enable its time controls before values are set on them.
            Pump(() => Field<TimeControl>(edit, "begin").Enabled);
            EnterTimes(edit, date, beginHour, endHour);
            Field<ComboBox>(edit, "projectId").SelectedIndex = 1;
        }

        private static void EnterTimes(TimeCaptureEditView edit, DateTime date, int beginHour, int endHour)
        {
            Field<TimeControl>(edit, "begin").Value = date.AddHours(beginHour);
            Field<TimeControl>(edit, "end").Value = date.AddHours(endHour);
            // Setting Value raises no Leave, so the handler for leaving the end time is called by
            // hand, as a user tabbing out would trigger it.
            Call(edit, "end_Leave", null, EventArgs.Empty);
        }

        /// <summary>
        /// Both view helpers follow MainView to TimeCaptureView to the list or edit view on each
        /// call, so a view rebuilt after a new sign-in is still found.
        /// </summary>
        private static TimeCaptureListView ListView(MainView main) => Field<TimeCaptureListView>(Field<TimeCaptureView>(main, "_timeCaptureView"), "_listView");

        private static TimeCaptureEditView EditView(MainView main) => Field<TimeCaptureEditView>(Field<TimeCaptureView>(main, "_timeCaptureView"), "_editView");

        [Fact]
        public void TimeCaptureViewShowsASampleEmployeesDay()
        {
            OnUiThread(() =>
            {
                var account = _server.LogIn("carl");
                var readModels = _server.ReadModels(account);
                var capture = _server.Capture(account);
                var options = _server.Options(account);
                var day = DateTime.Today.AddDays(-3);
                // Seeds data first: employee 3 gets a work day three days back with one three-hour
                // entry on project 1. This runs on the thread pool because Wait blocks this UI
                // thread, and awaits resuming on its context would never run.
                Task.Run(async () =>
                {
                    await capture.CreateWorkDay(3, day);
                    var workTime = WorkTimeDto.New((await readModels.GetWorkDay(3, day)).Id, 3, day);
                    workTime.Duration = TimeSpan.FromHours(3);
                    workTime.ProjectId = 1;
                    await capture.CaptureWorkTime(workTime);
                }).Wait();

                // Builds the views by hand, with their own event hub and a temporary settings
                // file, instead of going through MainView and a sign-in.
                var config = new prilaZa.Time.UI.Configuration(options, Path.GetTempFileName());
                var hub = new prilaZa.Time.Common.EventAggregator.EventHub();
                var statisticsView = new TimeCaptureStatisticsView(readModels, CancellationToken.None, hub);
                var listView = new TimeCaptureListView(readModels, capture, statisticsView, CancellationToken.None, hub, new NoLogger(), config);
                var editView = new TimeCaptureEditView(readModels, capture, CancellationToken.None, hub, new NoLogger(), config);
                using (var view = new TimeCaptureView(listView, editView, statisticsView))
                {
                    view.Show();
                    var initialized = view.InitializeAsync();
                    // The view's initialization is only started; pumping lets it complete.
                    Pump(() => initialized.IsCompleted);
                    Field<MonthCalendar>(listView, "monthCalendar").SetDate(day);
                    Call(listView, "monthCalendar_DateSelected", null, new DateRangeEventArgs(day, day));
                    var workTimes = Field<ListBox>(listView, "workTimes");
                    // Waits only for the seeded entry to appear. The statistics must then show its
                    // 3 hours as 3:00.
                    Pump(() => workTimes.Items.Count == 1);
                    Assert.Equal("Cramer, Carl", Field<ComboBox>(listView, "employee").Text);
                    Assert.Equal("3:00", Field<TextBox>(statisticsView, "workDuration").Text);
                }
            });
        }

        [Fact]
        public void LoginRefusesAnEmptyNameAndAWrongPasswordThenOpensTodayWithTheCountdown()
        {
            OnUiThread(() =>
            {
                var main = new MainView();
                main.Show();
                main.InitializeAsync();
                Pump(() => Field<LoginView>(main, "_loginView") != null);
                var login = Field<LoginView>(main, "_loginView");
                var message = Field<Label>(login, "messageLabel");
                // An empty name is refused without any server call, so the message is checked
                // right away, with no pumping.
                Field<Button>(login, "okButton").PerformClick();
                Assert.Contains("Benutzernamen", message.Text);
                Field<TextBox>(login, "userNameTextBox").Text = "anna";
                Field<TextBox>(login, "passwordTextBox").Text = "wrong";
                Field<Button>(login, "okButton").PerformClick();
                // A wrong password is refused by the server, so the test pumps until the message
                // arrives, and no capture view is opened.
                Pump(() => message.Text.Contains("fehlgeschlagen"), () => message.Text);
                Assert.Null(Field<TimeCaptureView>(main, "_timeCaptureView"));

                Field<TextBox>(login, "passwordTextBox").Text = "anna";
                Field<Button>(login, "okButton").PerformClick();
                Pump(() => Field<TimeCaptureView>(main, "_timeCaptureView") != null, () => "view " + message.Text);
                // After the right password, the user menu shows the employee's full name, exactly
                // one tab is open, and the logout countdown runs.
                Assert.Equal("Anna Albrecht", Field<ToolStripMenuItem>(main, "userMenuItem").Text);
                Assert.Equal(1, Field<MdiTabControl.TabControl>(main, "tabControl").TabPages.Count);
                Assert.True(Field<System.Windows.Forms.Timer>(main, "logoutCountdownTimer").Enabled);
                Pump(() => Field<ToolStripStatusLabel>(main, "loginCountDownLabel").Text.StartsWith("Sie werden in"), () => Field<ToolStripStatusLabel>(main, "loginCountDownLabel").Text);

                // A service's refresh of the sign-in, called from a worker thread, ends once the sign-in is refreshed.
                var refreshed = Task.Run(() => (Task)typeof(MainView).GetMethod("RefreshLogIn", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, null));
                Pump(() => refreshed.IsCompleted);
                Assert.True(Field<System.Windows.Forms.Timer>(main, "logoutCountdownTimer").Enabled);
                Close(main);
            });
        }

        [Fact]
        public void WorkTimesAreEnteredEditedAndDeletedAndAnOverlapIsRefused()
        {
            OnUiThread(() =>
            {
                var main = SignedIn("dora");
                var list = ListView(main);
                var edit = EditView(main);
                var workTimes = Field<ListBox>(list, "workTimes");
                var workDuration = Field<TextBox>(Field<TimeCaptureStatisticsView>(Field<TimeCaptureView>(main, "_timeCaptureView"), "_statisticsView"), "workDuration");
                var date = DateTime.Today.AddDays(-2);
                ChooseDate(list, date);

                var actualHours = Field<TextBox>(Field<TimeCaptureStatisticsView>(Field<TimeCaptureView>(main, "_timeCaptureView"), "_statisticsView"), "actualHours");
                // The month's actual hours are read before saving, so the test can see them
                // change.
                var monthBefore = actualHours.Text;
                NewWorkTime(list, edit, date, 8, 12);
                // The split button's main part saves in the mode that it shows.
                var saveSplit = Field<ToolStripSplitButton>(edit, "saveSplitToolButton");
                Assert.Equal("speichern / neu", saveSplit.Text);
                saveSplit.PerformButtonClick();
                // Saving 8 to 12 gives one entry and 4:00 in the day's statistics.
                Pump(() => workTimes.Items.Count == 1 && workDuration.Text == "4:00", () => workDuration.Text);
                Pump(() => actualHours.Text != monthBefore, () => actualHours.Text);
                // Saving with "speichern / neu" leaves the time controls enabled for the next
                // entry, so the edit is cancelled to get back to the list.
                Assert.True(Field<TimeControl>(edit, "begin").Enabled);
                Field<ToolStripButton>(edit, "cancelToolButton").PerformClick();
                Pump(() => Field<ToolStripButton>(list, "newButton").Enabled);

                // Every message box from here on is answered OK until this timer is disposed.
                var answer = Answer(DialogResult.OK);
                // 11 to 13 overlaps the saved 8 to 12, so saving fails, a box captioned "Fehler
                // beim Speichern" appears, and only one entry is left.
                NewWorkTime(list, edit, date, 11, 13);
                Field<ToolStripButton>(edit, "saveToolButton").PerformClick();
                Pump(() => _messageBox != null);
                Assert.Equal("Fehler beim Speichern", _messageBox);
                Field<ToolStripButton>(edit, "cancelToolButton").PerformClick();
                Assert.Equal(1, workTimes.Items.Count);

                // A number too large for an int marks the time red, as other wrong input does.
                NewWorkTime(list, edit, date, 12, 13);
                // The end control's inner text box. Its Leave handler is called by hand, as with
                // end_Leave.
                var endText = Field<TextBox>(Field<TimeControl>(edit, "end"), "textBox");
                endText.Text = "13:99999999999";
                Call(Field<TimeControl>(edit, "end"), "textBox_Leave", null, EventArgs.Empty);
                Assert.Equal(System.Drawing.Color.Red, endText.BackColor);
                // Kilometres that are no number are refused with the same message.
                _messageBox = null;
                // Entering 12 to 13 again replaces the bad end. That span touches 8 to 12 only at
                // 12:00, and once the kilometres are cleared it saves, so touching is not counted
                // as an overlap.
                EnterTimes(edit, date, 12, 13);
                Field<TextBox>(edit, "kilometer").Text = "zehn";
                Field<ToolStripButton>(edit, "saveToolButton").PerformClick();
                Pump(() => _messageBox != null);
                Field<TextBox>(edit, "kilometer").Text = "";
                Field<ToolStripButton>(edit, "saveToolButton").PerformClick();
                Pump(() => workTimes.Items.Count == 2);

                // After another project is chosen and the edit cancelled, the next entry shown, which
                // has the first entry's project, gets that project's details again.
                workTimes.SelectedIndex = 0;
                // Waits until the edit view shows the selected entry before switching it to
                // editing.
                Pump(() => Field<WorkTimeDto>(edit, "_currentWorkTime").Id == ((WorkTimeRM)workTimes.Items[0]).Id);
                Field<ToolStripButton>(list, "editButton").PerformClick();
                var subProjects = Field<ComboBox>(edit, "subProjectId");
                // Index 2 picks another project, whose sub-project list has id 3 in second place.
                Field<ComboBox>(edit, "projectId").SelectedIndex = 2;
                Pump(() => subProjects.Items.Count > 1 && ((IReadModel)subProjects.Items[1]).Id == 3);
                Field<ToolStripButton>(edit, "cancelToolButton").PerformClick();
                Pump(() => Field<ToolStripButton>(list, "newButton").Enabled);
                workTimes.SelectedIndex = 1;
                // Id 1 in second place shows the sub-projects were loaded again for this entry
                // rather than kept from the cancelled edit.
                Pump(() => subProjects.Items.Count > 1 && ((IReadModel)subProjects.Items[1]).Id == 1);

                workTimes.SelectedIndex = 0;
                Pump(() => Field<WorkTimeDto>(edit, "_currentWorkTime").Id == ((WorkTimeRM)workTimes.Items[0]).Id);
                Field<ToolStripButton>(list, "editButton").PerformClick();
                Pump(() => Field<TimeControl>(edit, "end").Enabled && Field<TimeControl>(edit, "end").Value.HasValue);
                // Moving the first entry's begin from 8 to 7 makes 5 hours, plus the one hour from
                // 12 to 13, for 6:00.
                EnterTimes(edit, date, 7, 12);
                // While editing an existing entry, the split button reads "Speichern".
                Assert.Equal("Speichern", saveSplit.Text);
                saveSplit.PerformButtonClick();
                Pump(() => workDuration.Text == "6:00", () => workDuration.Text);

                // Switches the answers to Yes for the delete confirmations.
                answer.Dispose();
                Answer(DialogResult.Yes);
                // Always deletes the top entry; each value is the count expected after that
                // delete.
                foreach (var left in new[] { 1, 0 })
                {
                    workTimes.SelectedIndex = 0;
                    Field<ToolStripButton>(list, "deleteButton").PerformClick();
                    Pump(() => workTimes.Items.Count == left);
                }
                // With both entries gone, the day's work duration falls back to 0:00.
                Pump(() => workDuration.Text == "0:00", () => workDuration.Text);
                Close(main);
            });
        }

        [Fact]
        public void RemarkAndHolidayNameAreSavedForAnotherEmployee()
        {
            OnUiThread(() =>
            {
                var main = SignedIn("anna");
                var list = ListView(main);
                // Anna captures for employee 2, so the remark and the day belong to someone other
                // than the signed-in user.
                ChooseEmployee(list, 2);
                var date = DateTime.Today.AddDays(-4);
                ChooseDate(list, date);

                var comment = Field<TextBox>(list, "comment");
                comment.Text = "Baustelle";
                // Leaving the remark box saves it. On a day not yet stored this first creates the
                // day, hence the wait for a non-zero Id.
                Call(list, "comment_Leave", null, EventArgs.Empty);
                Pump(() => comment.Enabled && Field<WorkDayRM>(list, "_workDay").Id != 0);
                // Going to the day before and back reloads the day; the remark must survive that.
                ChooseDate(list, date.AddDays(-1));
                ChooseDate(list, date);
                Assert.Equal("Baustelle", comment.Text);

                // Another day chosen while the remark's day is created keeps its own remark.
                var readModels = _server.ReadModels(_server.LogIn("anna"));
                ChooseDate(list, date.AddDays(-2));
                comment.Text = "Regen";
                Call(list, "comment_Leave", null, EventArgs.Empty);
                ChooseDate(list, date);
                // Task.Run keeps the blocking Result off the UI thread's context. The loop waits
                // until the server holds "Regen" for the earlier day, while "Baustelle" stays on
                // its own day.
                Pump(() => Task.Run(() => readModels.GetWorkDay(2, date.AddDays(-2))).Result?.Comment == "Regen");
                Assert.Equal("Baustelle", Task.Run(() => readModels.GetWorkDay(2, date)).Result.Comment);
                Assert.Equal("Baustelle", comment.Text);

                // Uses the same holiday source that ModuleLoader registers for the server, so the
                // expected name matches what the server computes.
                var calendar = new CalendarService(new HardcodedHolidaySource());
                // Takes the first day within a year from today that is a holiday in Deutschland,
                // Bayern; First throws if there is none.
                var holiday = Enumerable.Range(0, 365).Select(d => DateTime.Today.AddDays(d)).First(d => calendar.IsHoliday("Deutschland", "Bayern", d));
                ChooseDate(list, holiday);
                // Double-clicking the remark fills in the holiday name. The server looks it up by
                // employee 2's country and region, so the names match only if those are
                // Deutschland and Bayern.
                Call(list, "comment_MouseDoubleClick", null, null);
                Pump(() => comment.Text == calendar.GetHolidayName("Deutschland", "Bayern", holiday), () => comment.Text);
                Close(main);
            });
        }

        [Fact]
        public void LogoutAsksForASignInAgainTheCountdownIsKeptAndInfoListsTheComponents()
        {
            OnUiThread(() =>
            {
                // Signing out after choosing another employee, with the focus still in the closing view.
                var main = SignedIn("anna");
                ChooseEmployee(ListView(main), 2);
                // Signs out through the menu handler. Afterwards no tab is left, and the user menu
                // shows the signed-out placeholder.
                Call(main, "logoutMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(0, Field<MdiTabControl.TabControl>(main, "tabControl").TabPages.Count);
                Assert.Equal("<nicht angemeldet>", Field<ToolStripMenuItem>(main, "userMenuItem").Text);
                var login = Field<LoginView>(main, "_loginView");
                Field<TextBox>(login, "userNameTextBox").Text = "anna";
                Field<TextBox>(login, "passwordTextBox").Text = "anna";
                Field<Button>(login, "okButton").PerformClick();
                // A second sign-in opens one tab again.
                Pump(() => Field<MdiTabControl.TabControl>(main, "tabControl").TabPages.Count == 1);

                var countdown = Field<ToolStripMenuItem>(main, "logoutCountdownMenuItem");
                // The setting is toggled from whatever value it had, so the test holds for either
                // starting value.
                var shown = countdown.Checked;
                Call(main, "logoutCountdownMenuItem_Click", null, EventArgs.Empty);
                Assert.NotEqual(shown, countdown.Checked);
                // Quitting closes the main form, then the program's exit saves the settings.
                main.Close();
                Call(main, "OnApplicationExit", null, EventArgs.Empty);
                // Reads the file MainView saves to. The toggled setting is stored as Yes or No in
                // the Configuration section.
                var ini = new Ini((string)typeof(MainView).GetField("_configFilePath", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null));
                Assert.Equal(shown ? "No" : "Yes", ini.GetValue("ShowLoginCountdown", "Configuration"));
                // Still called, to unsubscribe the closed main view from the static hub.
                Close(main);

                // AppSettingsRouting reads the routes the constructor wrote, so the info view asks
                // the test server.
                using (var info = new InfoView(new ComponentsInfoService(new AppSettingsRouting(), new NoLogger())))
                {
                    info.Show();
                    var components = Field<ListView>(info, "componentsListView");
                    // Three rows are expected. api/info/components supplies two of them, the
                    // server's product and then the database, in that order.
                    Pump(() => components.Items.Count == 3);
                    Assert.Equal("prilaZa time", components.Items[0].Text);
                    Assert.Equal("prilaZa time Service", components.Items[1].Text);
                }
            });
        }
    }
}
