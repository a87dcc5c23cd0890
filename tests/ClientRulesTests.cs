/*
 * Checks client rules that need no server: how typed time text becomes hours and minutes, how the
 * ini file and the login configuration are read and written, and how a work day derives its time
 * not yet captured. The ini and configuration tests write temporary files and read them back
 * through new instances, which shows the values really reached the disk.
 */
using System;
using System.IO;
using prilaZa.Time.Common.RM;
using prilaZa.Time.UI;
using prilaZa.Time.UI.WinForms.Controls;
using Xunit;

namespace prilaZa.Tests
{
    public class ClientRulesTests
    {
        [Fact]
        public void TimeAnalyzerReadsTheShortFormsAndRejectsMixedMarks()
        {
            var analyzer = new TimeControl.TimeAnalyzer();
            // A bare number of three or four digits is read as hours and minutes: "930" is 9:30
            // and "1230" is 12:30.
            Assert.Equal("9:30", analyzer.StringToTime("930"));
            Assert.Equal("12:30", analyzer.StringToTime("1230"));
            // A comma or a dot marks decimal hours: 1,5 hours is 1:30, and 8.25 hours is 8:15.
            Assert.Equal("1:30", analyzer.StringToTime("1,5"));
            Assert.Equal("8:15", analyzer.StringToTime("8.25"));
            // With the second argument true, "8" reads as 8 hours and "45" as 45 minutes.
            Assert.Equal("8:00", analyzer.StringToTime("8", true));
            Assert.Equal("0:45", analyzer.StringToTime("45", true));
            // Empty text stays empty instead of failing.
            Assert.Equal("", analyzer.StringToTime(""));
            // Mixing a colon with a decimal comma throws FormatException.
            Assert.Throws<FormatException>(() => analyzer.StringToTime("8:1,5"));
        }

        [Fact]
        public void IniKeepsSectionsAndCommentsThroughLoadAndSave()
        {
            var file = Path.GetTempFileName();
            // A leading comment, two sections and a blank line between them; the comment must
            // survive the save.
            File.WriteAllText(file, "; settings\r\n[Start]\r\nUser=anna\r\n\r\n[View]\r\nCountdown=Yes\r\n");
            var ini = new Ini(file);
            // Lookups ignore case in both key and section: "user" in "start" finds User under
            // [Start].
            Assert.Equal("anna", ini.GetValue("user", "start"));
            ini.WriteValue("Countdown", "View", "No");
            // Writing to a section that does not exist adds it, and the reload shows the value
            // keeps its "=".
            ini.WriteValue("Size", "Window", "800=600");
            ini.Save();

            var reloaded = new Ini(file);
            Assert.Equal("No", reloaded.GetValue("Countdown", "View"));
            Assert.Equal("800=600", reloaded.GetValue("Size", "Window"));
            // A missing key returns the given default.
            Assert.Equal("none", reloaded.GetValue("Missing", "Start", "none"));
            Assert.StartsWith("; settings", File.ReadAllText(file));
        }

        [Fact]
        public void ConfigurationReadsAndSavesItsIniValues()
        {
            var file = Path.GetTempFileName();
            // Start settings come from [StartConfiguration], where Yes reads as true.
            File.WriteAllText(file, "[StartConfiguration]\r\nRememberLogin=Yes\r\nLastLoginUser=anna\r\n");
            var config = new Configuration(null, file);
            Assert.True(config.RememberLogin);
            Assert.Equal("anna", config.LastLoginEmployee);
            // A setting absent from the file reads as false.
            Assert.False(config.ShowLoginCountdown);

            config.ShowLoginCountdown = true;
            config.RememberLogin = false;
            config.Save();
            var reloaded = new Configuration(null, file);
            Assert.True(reloaded.ShowLoginCountdown);
            Assert.False(reloaded.RememberLogin);

            // A configuration with an options service keeps its login preferences in the file too.
            var withOptions = new Configuration(new DefaultOptions(), file) { LastLoginEmployee = "ben" };
            // Here Dispose is what writes LastLoginEmployee to the file; no Save is called.
            withOptions.Dispose();
            Assert.Equal("ben", new Configuration(null, file).LastLoginEmployee);
        }

        private class DefaultOptions : prilaZa.Time.Common.Contracts.IOptionsService
        {
            /// <summary>
            /// Always answers the caller's default, so the configuration only ever gets defaults
            /// from this service.
            /// </summary>
            public System.Threading.Tasks.Task<T> GetOption<T>(string optionName, T defaultValue, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken)) =>
                System.Threading.Tasks.Task.FromResult(defaultValue);
        }

        [Fact]
        public void NotCapturedDurationTakesAMidnightEndAsTheEndOfTheDay()
        {
            // Begin is 16:00 and end is midnight. Taking the end as 24:00 gives 8 hours; minus 6
            // hours of work and 0.5 hours of break, that leaves 1.5 hours.
            var day = new WorkDayRM
            {
                WorkBegin = DateTime.MinValue.AddHours(16),
                WorkEnd = DateTime.MinValue,
                WorkDuration = DateTime.MinValue.AddHours(6),
                BreakDuration = DateTime.MinValue.AddHours(0.5)
            };
            Assert.Equal(TimeSpan.FromHours(1.5), day.NotCapturedDuration.TimeOfDay);
            // Reading it, as a list binding does more than once, leaves the end as it is.
            Assert.Equal(DateTime.MinValue.AddHours(1.5), day.NotCapturedDuration);
        }
    }
}
