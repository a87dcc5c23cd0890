/*
 * Main window that hosts the application's views in a tab control and drives the login cycle
 * around them. InitializeAsync builds the configuration and the REST clients on a worker thread,
 * hands each client callbacks into LogIn, RefreshLogIn and the access token getter, subscribes to
 * LoginFinished, and then opens the login view. When LoginFinished arrives, the login view is
 * removed, a one-second countdown timer starts and the time capture view is shown. Each tick
 * updates the status bar and forces a new login once the refresh token has run out.
 * InitializeAsync must finish before the menu handlers run, since they read _config and
 * _authService.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using prilaZa.Time.UI;
using prilaZa.Time.UI.Events;
using prilaZa.Time.UI.Services;
using prilaZa.Time.UI.Services.REST;
using prilaZa.Time.WinForms.Starter.Properties;
using System.Threading;
using prilaZa.Time.UI.WinForms.Views;
using log4net;
using prilaZa.Time.Common.Logging;
using prilaZa.Time.Common.Contracts;
using prilaZa.Time.Common.EventAggregator;

namespace prilaZa.Time.WinForms.Starter
{
    public partial class MainView : Form
    {
        /// <summary>
        /// Shared with the login view and every time capture view; MainView itself only listens on
        /// it for LoginFinished.
        /// </summary>
        private static EventHub _eventHub = new EventHub();
        /// <summary>
        /// These delegates let LogIn, RefreshLogIn and LogInFinishedHandler re-invoke themselves on
        /// the UI thread when they are called from another thread.
        /// </summary>
        private delegate void LogInFinishedHandlerInvoker(LoginFinished ev);
        private delegate void LogInInvoker();
        private delegate Task RefreshLogInInvoker();
        /// <summary>
        /// Holds the user name, access token, refresh token and both expiry times that IsLoggedIn,
        /// UpdateStatusBar and UpdateMenu read.
        /// </summary>
        private static RestAccountService _authService;
        /// <summary>
        /// Replaced whenever a new set of time capture views is built; it is cancelled when any tab
        /// closes and at application exit.
        /// </summary>
        private static CancellationTokenSource _cancellationSource;
        private static ITimeCaptureReadModelService _timeCaptureReadModelService;
        private static ITimeCaptureService _timeCaptureService;
        private static IOptionsService _optionsService;
        private static string _configFilePath;
        private static IConfiguration _config;
        private TimeCaptureView _timeCaptureView;
        private LoginView _loginView;
        private const string NOT_LOGGED_IN = "Sie sind nicht angemeldet.";
        private const string LOGIN_REFRESHING = "Anmeldung wird erneuert.";
        /// <summary>
        /// False until the first LogIn returns, and reset by Logout; while it is true, LogIn waits
        /// for the login view to close.
        /// </summary>
        private bool _handledLogin = false;
        /// <summary>
        /// The same routing instance is passed to every REST client, the account service and the
        /// info service.
        /// </summary>
        private static AppSettingsRouting _routing = new AppSettingsRouting();

        public MainView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Config and service construction runs inside Task.Run so the window stays responsive;
        /// LogIn checks InvokeRequired itself, so it works on whichever thread the method resumes
        /// on.
        /// </summary>
        public async Task InitializeAsync()
        {
            // The config file lives under the machine-wide common application data folder, so
            // every user of the machine shares it.
            _configFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"drasaRel\prilaZa\time\Config.ini");

            _cancellationSource = new CancellationTokenSource();
            await Task.Run( () =>
            {
                // This instance gets no options service; GetTimeCaptureView builds a separate
                // Configuration that does get _optionsService.
                _config = new Configuration(null, _configFilePath);

                _authService = new RestAccountService(_routing, GetLogger("RestAccountService"));

                // All three REST clients receive the same three callbacks: one forces a new login,
                // one attempts a token refresh, and one reads the current access token from
                // _authService.
                _timeCaptureReadModelService = new RestTimeCaptureReadModelService(
                        _routing,
                        () => LogIn(),
                        () => RefreshLogIn(),
                        () => _authService.GetAccessToken(),
                        GetLogger("RestTimeCaptureReadModelService"));

                _timeCaptureService = new RestTimeCaptureService(
                        _routing,
                        () => LogIn(),
                        () => RefreshLogIn(),
                        () => _authService.GetAccessToken(),
                        GetLogger("RestTimeCaptureService"));

                _optionsService = new OptionsServiceClient(
                        _routing,
                        () => LogIn(),
                        () => RefreshLogIn(),
                        () => _authService.GetAccessToken(),
                        GetLogger("OptionsServiceClient"));

                // The subscription is made on the worker thread; LogInFinishedHandler marshals
                // itself back to the UI thread.
                _eventHub.Subscribe<LoginFinished>(this, LogInFinishedHandler);
                Application.ApplicationExit += OnApplicationExit;
            });                

            LogIn();
        }

        /// <summary>
        /// Its signature matches ThreadExceptionEventHandler, so it can be attached to
        /// Application.ThreadException.
        /// </summary>
        public void UnhandledThreadExceptionHandler(object sender, ThreadExceptionEventArgs e)
        {
            HandleUnhandledException(e.Exception);
        }

        public void HandleUnhandledException(Exception e)
        {
            // The default button is No, so pressing Enter exits; only Yes keeps the application
            // running.
            if (MessageBox.Show("An unexpected error has occurred. Continue?", "My application", MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2) == DialogResult.No)
                Application.Exit();
        }

        private TimeCaptureView GetDefaultView()
        {
            return GetTimeCaptureView();
        }

        private TimeCaptureView GetTimeCaptureView()
        {
            // The view set is cached and rebuilt only when TabPage_Close has cleared it or the
            // form has been disposed. Each rebuild swaps in a new cancellation source, so one
            // cancelled by an earlier tab close does not stop the new views.
            if (_timeCaptureView == null || _timeCaptureView.IsDisposed)
            {
                _cancellationSource = new CancellationTokenSource();
                IConfiguration config = new Configuration(_optionsService, _configFilePath, _cancellationSource.Token);

                // The statistics view is passed into the list view as well as into
                // TimeCaptureView, so both use the same instance.
                var statisticsView = new TimeCaptureStatisticsView(_timeCaptureReadModelService, _cancellationSource.Token, _eventHub);
                var listView = new TimeCaptureListView(_timeCaptureReadModelService, _timeCaptureService, statisticsView, _cancellationSource.Token, _eventHub, GetLogger("TimeCaptureListView"), config);
                var editView = new TimeCaptureEditView(_timeCaptureReadModelService, _timeCaptureService, _cancellationSource.Token, _eventHub, GetLogger("TimeCaptureEditView"), config);

                _timeCaptureView = new TimeCaptureView(listView, editView, statisticsView);
            }

            return _timeCaptureView;
        }

        private ILogger GetLogger(string name)
        {
            return new Log4NetLogger( LogManager.GetLogger(name));
        }
        private void arbeitszeitenErfassenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowView(GetTimeCaptureView());
        }

        private void loginMenuItem_Click(object sender, EventArgs e)
        {
            LogIn();
        }

        private void logoutMenuItem_Click(object sender, EventArgs e)
        {
            // Logout clears _handledLogin first, so the LogIn that follows opens the login view
            // and returns without waiting.
            Logout();
            LogIn();
        }

        private void logoutCountdownMenuItem_Click(object sender, EventArgs e)
        {
            // The toggle is written to _config, which OnApplicationExit saves; UpdateMenu then
            // refreshes the check mark and the countdown label's visibility.
            _config.ShowLoginCountdown = !_config.ShowLoginCountdown;
            UpdateMenu();
        }

        private void quitMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void infoMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so the main window is blocked until it closes.
            InfoView info = new InfoView(new ComponentsInfoService(_routing, GetLogger("ComponentsInfoService")));
            info.ShowDialog();
        }

        private void helpMenuItem_Click(object sender, EventArgs e)
        {
            // The help file is looked up in the process's current working directory. If it cannot
            // be opened, the Win32Exception is caught and only a beep plays.
            string path = Directory.GetCurrentDirectory();

            path = Path.Combine(path, "prilaZa_time_Help.pdf");
            try
            {
                System.Diagnostics.Process.Start(path);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                System.Media.SystemSounds.Beep.Play();
            }
        }

        private void internetMenuItem_Click(object sender, EventArgs e)
        {
            // Starting a process with a web address opens it in the system's default browser.
            System.Diagnostics.Process.Start("http://www.drasarel.de");
        }

        private void LogIn()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new LogInInvoker(LogIn));
                return;
            }

            // Stopping the timer first keeps logoutCountdownTimer_Tick from calling LogIn again
            // every second while the login view is open.
            StopTimer(NOT_LOGGED_IN);

            ShowLoginView();

            // Blocks only on later calls, because the first call finds _handledLogin false and
            // returns at once. While a login view is open and the form is visible, it pumps
            // messages every 175 ms. It returns when LogInFinishedHandler clears _loginView, so a
            // service callback that invokes LogIn waits here until the user has signed in again.
            while (_handledLogin && _loginView != null && this.Visible)
            {
                Thread.Sleep(175);
                Application.DoEvents();
            }

            // Setting this only after the loop ends means the first call never waits, while every
            // later call does.
            _handledLogin = true;
        }


        private async Task RefreshLogIn()
        {
            if (this.InvokeRequired)
            {
                // Invoke returns the Task produced on the UI thread, and that Task is awaited here
                // so the caller still waits for the refresh to complete.
                await (Task)this.Invoke(new RefreshLogInInvoker(RefreshLogIn));
                return;
            }

            StopTimer(LOGIN_REFRESHING);
            // A successful refresh restarts the countdown and returns. Any exception falls through
            // to the expiry check below.
            if (_authService.HasRefreshToken)
            {
                try
                {
                    await _authService.RefreshLogIn();
                    StartTimer();
                    return;
                }
                catch
                {

                }
            }

            // The prompt appears only when the access token has really expired and no login view
            // is open yet. Otherwise the method returns without doing anything more.
            if (_authService.AuthTokenExpiration <= DateTime.UtcNow && _loginView == null)
            {
                MessageBox.Show("Ihre Anmeldung ist abgelaufen! Bitte melden Sie sich neu an.", "Anmeldung", MessageBoxButtons.OK, MessageBoxIcon.Information);
                LogIn();
            }
        }

        private void Logout()
        {
            CloseAllViews();
            // The logout request is fired without being awaited, so the UI does not wait on the
            // server.
            _authService.LogOut().ContinueWith(x => { });
            StopTimer(NOT_LOGGED_IN);
            _handledLogin = false;
        }

        private void StartTimer()
        {
            UpdateMenu();
            UpdateStatusBar();
            // A 1000 ms interval gives the once-per-second countdown in the status bar.
            logoutCountdownTimer.Interval = 1000;
            logoutCountdownTimer.Start();
        }

        /// <summary>
        /// The given text replaces any countdown shown in the status label.
        /// </summary>
        private void StopTimer(string text)
        {
            logoutCountdownTimer.Stop();
            UpdateMenu();
            loginCountDownLabel.Text = text;
        }

        private void ShowLoginView()
        {
            // This guard keeps repeated LogIn calls from opening a second login view.
            if (_loginView == null)
            {
                _loginView = new LoginView(_authService, _eventHub, GetLogger(nameof(LoginView)), _config, _cancellationSource);
                ShowView(_loginView);
            }
        }

        /// <summary>
        /// The view must be a Form. An existing tab whose form has the same runtime type is
        /// selected instead of adding another, so a second instance of that type is never shown.
        /// </summary>
        private void ShowView(IFormView view)
        {
            Form form = (Form)view;

            HandleDialogView(view);

            tabControl.SuspendLayout();
            var tab = GetExistingTab(form);
            if (tab != null)
            {
                tab.SuspendLayout();
                tab.Select();
                tab.ResumeLayout();
            }
            else
            {
                form.SuspendLayout();
                form.Dock = DockStyle.Fill;
                tabControl.TabPages.Add(form).Close += TabPage_Close;

                // InitializeAsync is not awaited; the tab appears at once while the view loads.
                view.InitializeAsync();
                form.ResumeLayout();
                form.Visible = true;
            }
            tabControl.ResumeLayout();
            tabControl.Visible = true;
        }

        /// <summary>
        /// This overload hides the tab control and docks the view directly in the content panel,
        /// adding it only once.
        /// </summary>
        private void ShowView(UserControl view)
        {
            HandleDialogView(view);

            view.SuspendLayout();
            tabControl.Visible = false;

            if (!content.Controls.Contains(view))
            {
                content.Controls.Add(view);
            }

            view.Visible = true;
            view.Dock = DockStyle.Fill;
            view.ResumeLayout();
        }

        /// <summary>
        /// Enter and Escape on the main window are bound to the active dialog view's buttons, or
        /// cleared for any other view.
        /// </summary>
        private void HandleDialogView(object view)
        {
            if (view is IDialogView dialogView)
            {
                AcceptButton = dialogView.AcceptButton;
                CancelButton = dialogView.CancelButton;
            }
            else
            {
                AcceptButton = null;
                CancelButton = null;
            }
        }

        /// <summary>
        /// Closing any tab cancels the shared token and drops the cached view set, so the next
        /// request builds a fresh one.
        /// </summary>
        private void TabPage_Close(object sender, EventArgs e)
        {
            _cancellationSource.Cancel();
            _timeCaptureView = null;
        }

        /// <summary>
        /// Tabs are matched by their form's runtime type, not by instance.
        /// </summary>
        private MdiTabControl.TabPage GetExistingTab(Form view)
        {
            MdiTabControl.TabPage result = null;
            System.Collections.IEnumerator myEnumerator = tabControl.TabPages.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                if (((Form)((MdiTabControl.TabPage)myEnumerator.Current).Form).GetType() == view.GetType())
                {
                    result = (MdiTabControl.TabPage)myEnumerator.Current;
                    break;
                }
            }
            return result;
        }

        private void CloseAllViews()
        {
            // This loop only ends because closing a form removes its tab from TabPages.
            while (tabControl.TabPages.Count > 0)
                ((Form)(tabControl.TabPages[tabControl.TabPages.Count - 1].Form)).Close();
        }

        private void LogInFinishedHandler(LoginFinished ev)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new LogInFinishedHandlerInvoker(LogInFinishedHandler), new object[] { ev });
                return;
            }

            if (_loginView != null)
            {
                _loginView.Visible = false;
                content.Controls.Remove(_loginView);
                _loginView = null;
            }

            StartTimer();
            // When the same user signs in again, the open views stay; GetDefaultView returns the
            // cached set if it still exists.
            if (ev.Result == LoginResult.SameUser)
            {
                ShowView(GetDefaultView());
            }
            else
            {
                // On any result other than SameUser, existing views are closed before the default view
                // is shown.
                CloseAllViews();
                ShowView(GetDefaultView());
            }
        }

        /// <summary>
        /// Views are closed before the config is saved, and cancellation is requested only if it
        /// has not already happened.
        /// </summary>
        private void OnApplicationExit(object source, EventArgs e)
        {
            CloseAllViews();
            _config.Save();
            _loginView = null;
            if (!_cancellationSource.IsCancellationRequested)
            {
                _cancellationSource.Cancel();
            }

            // A token's WaitHandle is signalled once cancellation is requested, so this returns as
            // soon as the Cancel above has run.
            _cancellationSource.Token.WaitHandle.WaitOne();
        }

        private void UpdateMenu()
        {
            arbeitszeitenErfassenToolStripMenuItem.Enabled = IsLoggedIn;
            logoutMenuItem.Visible = IsLoggedIn;
            toolStripSeparator1.Visible = IsLoggedIn;
            logoutCountdownMenuItem.Checked = _config.ShowLoginCountdown;
            loginCountDownLabel.Visible = _config.ShowLoginCountdown;
            if (string.IsNullOrEmpty(_authService.UserName))
            {
                userMenuItem.Text = "<nicht angemeldet>";
            }
            else
            {
                userMenuItem.Text = _authService.UserName;
            }
        }

        private bool IsLoggedIn
        {
            get
            {
                // The user counts as logged in while the refresh token has more than half a second
                // left. For example, with 0.3 s left the menu entries are disabled and the next
                // tick calls LogIn.
                return _authService.RefreshTokenExpiration.Subtract(DateTime.UtcNow).TotalSeconds > 0.5;
            }
        }

        private void UpdateStatusBar()
        {
            var remaining = _authService.RefreshTokenExpiration.Subtract(DateTime.UtcNow);

            // Whole minutes, hours included, and seconds are shown. For example, 2 min 7 s left shows
            // "2:07". When no time is left, the label keeps its previous text.
            if (remaining.TotalMinutes >= 1)
            {
                loginCountDownLabel.Text = string.Format("Sie werden in {0}:{1:00} Minuten abgemeldet.", (int)remaining.TotalMinutes, remaining.Seconds);
            }
            else if (remaining.Seconds > 0)
            {
                loginCountDownLabel.Text = string.Format("Sie werden in {0} Sekunden abgemeldet.", remaining.Seconds);
            }
        }

        /// <summary>
        /// This runs every 1000 ms while the timer is active; LogIn stops the timer first, so the
        /// tick does not repeat while the login view is open.
        /// </summary>
        private void logoutCountdownTimer_Tick(object sender, EventArgs e)
        {
            UpdateStatusBar();

            if (!IsLoggedIn)
            {
                LogIn();
            }
        }
    }
}
