/*
 * Declares async write operations on an employee's work days: create a day for a date, change its
 * begin and end or its comment, and capture, fetch or delete work times carried as WorkTimeDto. It
 * also looks up a holiday name for an employee and date.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using prilaZa.Time.Common.DTO;

namespace prilaZa.Time.Common.Contracts
{
	public interface ITimeCaptureService
	{
		/// <summary>
		/// Answers the id of the day's work day.
		/// </summary>
		Task<int> CreateWorkDay(int employeeId, DateTime date, CancellationToken cancellationToken = default);
		Task ChangeBeginEnd(int workDayId, DateTime? begin, DateTime? end, CancellationToken cancellationToken = default);
		Task<string> GetHolidayName(int employeeId, DateTime date, CancellationToken cancellationToken = default);
		Task<WorkTimeDto> GetWorkTime(int workTimeId, CancellationToken cancellationToken = default);
		Task CaptureWorkTime(WorkTimeDto workTime, CancellationToken cancellationToken = default);
		Task ChangeComment(int workDayId, string comment, CancellationToken cancellationToken = default);
		/// <summary>
		/// Deleting takes both the owning work day id and the work time id.
		/// </summary>
		Task DeleteWorkTime(int workDayId, int workTimeId, CancellationToken cancellationToken = default); 
	}
}
