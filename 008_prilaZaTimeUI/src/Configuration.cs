/*
 * Combines read-only options fetched through IOptionsService with per-machine login settings kept
 * in an INI file. The constructor loads both sets once. Callers then change the writable
 * properties, and Save or Dispose writes them back to the file. Disposing therefore always
 * persists the current values.
 */
using prilaZa.Time.Common.Contracts;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace prilaZa.Time.UI
{
    public class Configuration: IConfiguration, IDisposable
    {
        private readonly IOptionsService _optionsService;
        private readonly CancellationToken _cancellationToken;
        private readonly Ini _ini;
        private const string START_CONFIGURATION_SECTION = "StartConfiguration";
        private const string CONFIGURATION_SECTION = "Configuration";
        private const string REMEMBER_LOGIN_OPTION = "RememberLogin";
        private const string LAST_LOGIN_USER_OPTION = "LastLoginUser";
        private const string SHOW_LOGIN_COUNTDOWN_OPTION = "ShowLoginCountdown";
        public Configuration(IOptionsService optionsService, string iniFilePath, CancellationToken cancellationToken = default(CancellationToken))
        {
            _optionsService = optionsService;
            _cancellationToken = cancellationToken;
            _ini = new Ini(iniFilePath);
            if (_optionsService != null)
            {
                // Each lookup runs on the thread pool and blocks on Result until it finishes, so a
                // failed or cancelled lookup is thrown here as an AggregateException. With a null
                // options service these four stay false or 0, and the literal defaults are not
                // applied.
                InputDuration = Task.Run(() => _optionsService.GetOption("InputDuration", false, _cancellationToken)).Result;
                RoundMinutes = Task.Run(() => _optionsService.GetOption("RoundMinutes", 15, _cancellationToken)).Result;
                DayLimit = Task.Run(() => _optionsService.GetOption("DayLimit", 0, _cancellationToken)).Result;
                AllowRememberLogin = Task.Run(() => _optionsService.GetOption("AllowRememberLogin", false, _cancellationToken)).Result;
            }
            // The flags are stored as "Yes"/"No" text, and any value other than exactly "Yes",
            // including a missing key, reads as false.
            RememberLogin = _ini.GetValue(REMEMBER_LOGIN_OPTION, START_CONFIGURATION_SECTION, "No") == "Yes";
            // No default is passed, so a missing entry yields an empty string rather than null.
            LastLoginEmployee = _ini.GetValue(LAST_LOGIN_USER_OPTION, START_CONFIGURATION_SECTION);
            ShowLoginCountdown = _ini.GetValue(SHOW_LOGIN_COUNTDOWN_OPTION, CONFIGURATION_SECTION, "No") == "Yes";
        }


        public bool InputDuration { get; }
        public int RoundMinutes { get; }
        public int DayLimit { get; }
        public bool AllowRememberLogin { get; }
        public bool RememberLogin { get; set; }
        public string LastLoginEmployee { get; set; }
        public bool ShowLoginCountdown { get; set; }



        public void Save()
        {
            _ini.WriteValue(REMEMBER_LOGIN_OPTION, START_CONFIGURATION_SECTION, RememberLogin ? "Yes" : "No");
            _ini.WriteValue(LAST_LOGIN_USER_OPTION, START_CONFIGURATION_SECTION, LastLoginEmployee);
            _ini.WriteValue(SHOW_LOGIN_COUNTDOWN_OPTION, CONFIGURATION_SECTION, ShowLoginCountdown ? "Yes" : "No");
            _ini.Save();
        }
        public void Dispose()
        {
            Save();
        }

    }
}
