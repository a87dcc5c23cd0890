/*
 * Shows read-only day and month working-time figures for an employee, updated only through
 * EventHub events. InitializeAsync subscribes to employee and work-day changes and ties
 * unsubscribing to the cancellation token. EmployeeChanged stores the daily target hours, which a
 * later WorkDayChanged uses to color the work duration; WorkDayChanged also fills the day fields
 * and then fetches month figures from the read-model service. Every value goes through ShowTime
 * and FormatDuration, which give h:mm text and an optional red or green color.
 */
using prilaZa.Time.Common.Contracts;
using prilaZa.Time.Common.EventAggregator;
using prilaZa.Time.UI.Events;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace prilaZa.Time.UI.WinForms.Views
{
    [ExcludeFromCodeCoverage]
    public partial class TimeCaptureStatisticsView : UserControl, IControlView
    {
        private readonly ITimeCaptureReadModelService _timeCaptureReadModelService;
        private readonly CancellationToken _cancellationToken;
        private readonly EventHub _eventHub;
        /// <summary>
        /// Daily target hours of the current employee. Until an EmployeeChanged event arrives it is
        /// 0, so any non-negative work duration shows green.
        /// </summary>
        private float _userWorkHoursPerDay;

        public TimeCaptureStatisticsView(ITimeCaptureReadModelService timeCaptureReadModelService,
                                         CancellationToken cancellationToken,
                                         EventHub eventHub)
        {
            InitializeComponent();

            // Dependency Injection
            _timeCaptureReadModelService = timeCaptureReadModelService;
            _cancellationToken = cancellationToken;
            _eventHub = eventHub;
        }

        public async Task InitializeAsync()
        {
            await Task.Run(() =>
            {
                // Abonnieren/Subscribe:
                _eventHub.Subscribe<WorkDayChanged>(this, async ev => await WorkDayChangedHandler(ev));
                _eventHub.Subscribe<EmployeeChanged>(this, async ev => await EmployeeChangedHandler(ev));

                // Register runs SessionTokenCancelled when the token is cancelled, or at once if
                // it already is.
                _cancellationToken.Register(SessionTokenCancelled);
            });
        }

        private void SessionTokenCancelled()
        {
            // Für Windows Forms ist eine explizite Bereinigung der Abonnements notwendig
            _eventHub.Unsubscribe(this);
        }

        private async Task EmployeeChangedHandler(EmployeeChanged ev)
        {
            await Task.Run(() => _userWorkHoursPerDay = ev.Employee.WorkHoursPerDay);
        }

        private async Task WorkDayChangedHandler(WorkDayChanged ev)
        {
            ShowTime(workBegin, ev.WorkDay.WorkBegin);
            ShowTime(workEnd, ev.WorkDay.WorkEnd);
            // Only the work duration gets a threshold. For example, 7:30 against an 8-hour target
            // shows red, and 8:00 or more shows green.
            ShowTime(workDuration, ev.WorkDay.WorkDuration, colorSwitchTime: TimeSpan.FromHours(_userWorkHoursPerDay));
            ShowTime(breakDuration, ev.WorkDay.BreakDuration);
            ShowTime(capturedDuration, ev.WorkDay.CapturedDuration);
            ShowTime(notCapturedDuration, ev.WorkDay.NotCapturedDuration);

            await LoadEmployeeMonthStatistics(ev.WorkDay.EmployeeId, ev.WorkDay.Date);
        }

        private void ShowTime(TextBox textBox, DateTime dateTime, TimeSpan? colorSwitchTime = null)
        {
            ShowTime(textBox, dateTime.TimeOfDay, colorSwitchTime);
        }

        /// <summary>
        /// Resets the color first, so a box with no threshold loses any red or green left from an
        /// earlier call.
        /// </summary>
        private void ShowTime(TextBox textBox, TimeSpan time, TimeSpan? colorSwitchTime = null)
        {
            textBox.ForeColor = SystemColors.WindowText;
            textBox.Text = FormatDuration(time);
            if (colorSwitchTime != null)
            {
                if (time < colorSwitchTime)
                    textBox.ForeColor = Color.Red;
                else
                    textBox.ForeColor = Color.Green;
            }
        }

        private async Task LoadEmployeeMonthStatistics(int employeeId, DateTime date)
        {
            var data = await _timeCaptureReadModelService.GetEmployeeMonthStatistics(employeeId, date);

            ShowTime(nominalHours, data.NominalHours);
            ShowTime(actualHours, data.ActualHours);
            // With a zero threshold, a negative difference shows red, and zero or more shows
            // green.
            ShowTime(diffHours, data.DiffHours, TimeSpan.Zero);
        }

        /// <summary>
        /// Keeps whole hours past 24 and handles the sign separately, because every part of a
        /// negative span is negative. For -1h30m, TotalHours is -1.5, which truncates to -1, and
        /// Minutes is -30, giving "-1:30". For -30 min, the hours truncate to 0 but the result is
        /// still "-0:30".
        /// </summary>
        private string FormatDuration(TimeSpan duration)
        {
            var sign = duration < TimeSpan.Zero ? "-" : "";
            var hours = Math.Abs((int)duration.TotalHours);
            var minutes = Math.Abs(duration.Minutes);
            return $"{sign}{hours:0}:{minutes:00}";
        }
    }
}
