/*
 * Declares the async read side of time capture. It covers the employees and the projects an
 * employee may book on, one employee's work day and month statistics for a date, and one project's
 * typing choices. Each call accepts an optional cancellation token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using prilaZa.Time.Common.RM;

namespace prilaZa.Time.Common.Contracts
{
	public interface ITimeCaptureReadModelService
	{
		Task<List<EmployeeRM>> GetAuthorizedEmployees(CancellationToken cancellationToken = default);
		Task<List<ProjectRM>> GetAuthorizedProjects(int employeeId, CancellationToken cancellationToken = default);
		Task<WorkDayRM> GetWorkDay(int employeeId, DateTime date, CancellationToken cancellationToken = default);
		Task<ProjectWorkTimeTypingRM> GetProjectWorkTimeTypings(int projectId, CancellationToken cancellationToken = default);
		Task<EmployeeMonthStatisticsRM> GetEmployeeMonthStatistics(int employeeId, DateTime date, CancellationToken cancellationToken = default);
	}
}
