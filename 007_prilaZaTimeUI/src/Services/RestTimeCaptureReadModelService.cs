/*
 * Read-side client: each method fills one route template through Format and issues an
 * authenticated GET, returning the reply deserialized into the matching read model. Parameter
 * names become lowercase placeholders, so the GetWorkDay route must contain {employeeid} and
 * {date}.
 */
using prilaZa.Time.Common.Contracts;
using prilaZa.Time.Common.Logging;
using prilaZa.Time.Common.RM;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace prilaZa.Time.UI.Services
{
    public class RestTimeCaptureReadModelService : RestProxyServiceBase, ITimeCaptureReadModelService
    {
        private readonly IRouting _routing;

        public RestTimeCaptureReadModelService(IRouting routing, Action logInHandler, Func<Task> refreshLogInHandler, Func<string> getAccessTokenHandler, ILogger logger)
            : base(logInHandler, refreshLogInHandler, getAccessTokenHandler, logger)
        {
            _routing = routing;
        }

        #region Implementation of ITimeCaptureReadModelService

        public async Task<List<EmployeeRM>> GetAuthorizedEmployees(CancellationToken cancellationToken = default(CancellationToken)) {
            // The employees route has no placeholders, so it is passed to GetObject unformatted.
            return await GetObject<List<EmployeeRM>>(_routing.GetAuthorizedUsers, cancellationToken);
        }

        public async Task<List<ProjectRM>> GetAuthorizedProjects(int employeeId, CancellationToken cancellationToken = default(CancellationToken)) {
            return await GetObject<List<ProjectRM>>(Format(_routing.GetAuthorizedProjects, new { employeeId }), cancellationToken);
        }

        public async Task<ProjectWorkTimeTypingRM> GetProjectWorkTimeTypings(int projectId, CancellationToken cancellationToken = default(CancellationToken)) {
            return await GetObject<ProjectWorkTimeTypingRM>(Format(_routing.GetProjectWorkTimeTypings, new { projectId }), cancellationToken);
        }

        public async Task<WorkDayRM> GetWorkDay(int employeeId, DateTime date, CancellationToken cancellationToken = default(CancellationToken)) {
            // Only the date part reaches the server, as yyyy-MM-dd; any time of day in date is
            // dropped.
            return await GetObject<WorkDayRM>(Format(_routing.GetWorkDay, new { employeeId, date }), cancellationToken);
        }

        public async Task<EmployeeMonthStatisticsRM> GetEmployeeMonthStatistics(int employeeId, DateTime date, CancellationToken cancellationToken = default(CancellationToken)) {
            // Sends the whole date as yyyy-MM-dd, not a separate month value.
            return await GetObject<EmployeeMonthStatisticsRM>(Format(_routing.GetEmployeeMonthStatistics, new { employeeId, date }), cancellationToken);
        }
        #endregion
    }
}
