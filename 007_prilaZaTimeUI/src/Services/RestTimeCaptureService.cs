/*
 * Write-side client for work days and work times. Each method formats a route template from its
 * arguments and sends GET, POST, PUT or DELETE through the base class, which adds the token and
 * retries after re-authentication. CaptureWorkTime chooses between insert and update by the work
 * time's Id.
 */
using prilaZa.Time.Common.Contracts;
using prilaZa.Time.Common.DTO;
using prilaZa.Time.Common.Logging;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace prilaZa.Time.UI.Services
{
    public class RestTimeCaptureService : RestProxyServiceBase, ITimeCaptureService
    {
        private readonly IRouting _routing;

        public RestTimeCaptureService(IRouting routing, Action logInHandler, Func<Task> refreshLogInHandler, Func<string> getAccessTokenHandler, ILogger logger)
            : base(logInHandler, refreshLogInHandler, getAccessTokenHandler, logger)
        {
            _routing = routing;
        }

        #region Implementation of ITimeCaptureService

        public async Task<int> CreateWorkDay(int employeeId, DateTime date, CancellationToken cancellationToken = default(CancellationToken)) {
            // Posts with no body; the reply must be a JSON number, which is deserialized into the
            // returned int.
            return await PostObject<int>(Format(_routing.CreateWorkDay, new { employeeId, date }), null, cancellationToken);
        }

        public async Task ChangeBeginEnd(int workDayId, DateTime? begin, DateTime? end, CancellationToken cancellationToken = default(CancellationToken)) {
            var beginEnd = new WorkDayBeginEndDto() { WorkDayId = workDayId, Begin = begin, End = end };
            await PutObject(Format(_routing.ChangeBeginEnd, new { workDayId }), beginEnd, cancellationToken);
        }

        public async Task<string> GetHolidayName(int employeeId, DateTime date, CancellationToken cancellationToken = default(CancellationToken)) {
            return await GetObject<string>(Format(_routing.GetHolidayName, new { employeeId, date }), cancellationToken);
        }

        public async Task<WorkTimeDto> GetWorkTime(int workTimeId, CancellationToken cancellationToken = default(CancellationToken)) {
            return await GetObject<WorkTimeDto>(Format(_routing.GetWorkTime, new { workTimeId }), cancellationToken);
        }

        public async Task ChangeComment(int workDayId, string comment, CancellationToken cancellationToken = default(CancellationToken)) {
            // The comment travels as a JSON string literal, quoted and escaped, not as plain text.
            await PutObject(Format(_routing.ChangeComment, new { workDayId }), comment, cancellationToken);
        }

        public async Task CaptureWorkTime(WorkTimeDto workTime, CancellationToken cancellationToken = default(CancellationToken)) {
            var workDayId = workTime.WorkDayId;

            // An Id of 0 selects insert, a POST whose route takes {workdayid}, {employeeid} and
            // {date}. Any other Id updates with a PUT on {workdayid} and {worktimeid}.
            if (workTime.Id == 0) {
                // workTime.EmployeeId and workTime.Date keep their member names in the anonymous
                // object, which Format lowercases to {employeeid} and {date}.
                await PostObject(Format(_routing.InsertWorkTime, new { workDayId, workTime.EmployeeId, workTime.Date }), workTime, cancellationToken);
            }
            else {
                var workTimeId = workTime.Id;
                await PutObject(Format(_routing.UpdateWorkTime, new { workDayId, workTimeId }), workTime, cancellationToken);
            }
        }

        public async Task DeleteWorkTime(int workDayId, int workTimeId, CancellationToken cancellationToken = default(CancellationToken)) {
            await DeleteObject(Format(_routing.DeleteWorkTime, new { workDayId, workTimeId }), cancellationToken);
        }
        #endregion
    }
}
