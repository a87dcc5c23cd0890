/*
 * Supplies the client's route strings from appSettings. Each property calls Route with no
 * argument, so the compiler passes the property's own name as the key.
 */
using System.Configuration;
using System.Runtime.CompilerServices;
using prilaZa.Time.UI;

namespace prilaZa.Time.WinForms.Starter
{
    /// <summary>
    /// Reads each route from the program's appSettings, keyed by the member's name.
    /// </summary>
    public class AppSettingsRouting : IRouting
    {
        public string ComponentsInfos => Route();
        public string LogIn => Route();
        public string RefreshLogIn => Route();
        public string GetOption => Route();
        public string GetAuthorizedUsers => Route();
        public string GetAuthorizedProjects => Route();
        public string GetProjectWorkTimeTypings => Route();
        public string CreateWorkDay => Route();
        public string GetWorkDay => Route();
        public string ChangeBeginEnd => Route();
        public string ChangeComment => Route();
        public string GetHolidayName => Route();
        public string GetEmployeeMonthStatistics => Route();
        public string GetWorkTime => Route();
        public string InsertWorkTime => Route();
        public string UpdateWorkTime => Route();
        public string DeleteWorkTime => Route();

        /// <summary>
        /// For LogIn the key read is "LogIn", and a key missing from appSettings gives null.
        /// Renaming a property therefore also changes the key it reads.
        /// </summary>
        private static string Route([CallerMemberName] string name = null)
        {
            return ConfigurationManager.AppSettings[name];
        }
    }
}
