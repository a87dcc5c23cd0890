/*
 * Sign-in panel hosted as a dialog view. It gives its host AcceptButton and CancelButton and
 * reports the outcome through the event hub instead of closing itself. On OK it checks the name,
 * calls the account service, saves the remember choice, and publishes whether the user id changed.
 * Cancel publishes Cancelled at once.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using prilaZa.Time.Common.Contracts;
using prilaZa.Time.Common.EventAggregator;
using prilaZa.Time.Common.Logging;
using prilaZa.Time.UI.Events;
using prilaZa.Time.UI.Services.REST;
using prilaZa.Time.UI.WinForms.Views;

namespace prilaZa.Time.WinForms.Starter
{
    /// <summary>
    /// Asks for user name and password and signs in; the result is published as LoginFinished.
    /// </summary>
    public partial class LoginView : UserControl, IDialogView
    {
        private readonly RestAccountService _authService;
        private readonly IEventHub _eventHub;
        private readonly ILogger _logger;
        private readonly IConfiguration _config;

        public LoginView(RestAccountService authService, IEventHub eventHub, ILogger logger, IConfiguration config, CancellationTokenSource cancellationSource)
        {
            InitializeComponent();
            _authService = authService;
            _eventHub = eventHub;
            _logger = logger;
            _config = config;

            // When remembering is not allowed, the box is hidden, but its Checked state still
            // comes from the configuration and is saved back after a login.
            rememberLoginCheckBox.Visible = _config.AllowRememberLogin;
            rememberLoginCheckBox.Checked = _config.RememberLogin;
            if (_config.RememberLogin)
            {
                userNameTextBox.Text = _config.LastLoginEmployee;
            }
        }

        public IButtonControl AcceptButton => okButton;

        public IButtonControl CancelButton => cancelButton;

        private async void okButton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(userNameTextBox.Text))
            {
                messageLabel.Text = "Bitte geben Sie Ihren Benutzernamen ein.";
                return;
            }

            // Read before the call, so the comparison afterwards shows whether another employee
            // signed in. The static Equals also copes with null.
            var previousUserId = _authService.UserId;
            // This blocks a second click while the call is awaited. The button is enabled again
            // only on failure.
            okButton.Enabled = false;
            try
            {
                await _authService.LogIn(userNameTextBox.Text, passwordTextBox.Text);
            }
            catch (Exception ex)
            {
                _logger.Warn("login failed", ex);
                messageLabel.Text = "Anmeldung fehlgeschlagen: " + ex.Message;
                okButton.Enabled = true;
                return;
            }

            // Reached only after a successful login. When the box is unchecked, the stored name is
            // cleared.
            _config.RememberLogin = rememberLoginCheckBox.Checked;
            _config.LastLoginEmployee = rememberLoginCheckBox.Checked ? userNameTextBox.Text : string.Empty;
            _eventHub.Publish(Equals(previousUserId, _authService.UserId) ? LoginFinished.SameUser : LoginFinished.OtherUser);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            _eventHub.Publish(LoginFinished.Cancelled);
        }
    }
}
