/*
 * Plain data carriers, one for a work day's nullable begin and end and one for a single work time
 * entry with its time and project typing fields.
 */
using System;

namespace prilaZa.Time.Common.DTO
{
	public class WorkDayBeginEndDto
	{
		public int WorkDayId;
		public DateTime? Begin;
		public DateTime? End;
	}

	public class WorkTimeDto
	{
		/// <summary>
		/// Only the day, employee and date are filled; Id stays 0, Begin and End stay null,
		/// Duration is zero and the typing ids are 0 until set.
		/// </summary>
		public static WorkTimeDto New(int workDayId, int employeeId, DateTime date)
		{
			return new WorkTimeDto
			{
				WorkDayId = workDayId,
				EmployeeId = employeeId,
				Date = date,
			};
		}


		public int Id { get; set; }
		public int WorkDayId { get; set; }
		public int EmployeeId { get; set; }
		public DateTime Date { get; set; }

		/// <summary>
		/// Begin and End are nullable beside a Duration, so an entry can carry times, a duration,
		/// or both.
		/// </summary>
		public DateTime? Begin { get; set; }
		public DateTime? End { get; set; }
		public TimeSpan Duration { get; set; }

		public int ProjectId { get; set; }
		public int SubProjectId { get; set; }
		public int ServicePhaseId { get; set; }
		public int TradeId { get; set; }
		public int OperationId { get; set; }
		public string Description { get; set; }
		public string Destination { get; set; }
		public float Kilometer { get; set; }
	}
}
