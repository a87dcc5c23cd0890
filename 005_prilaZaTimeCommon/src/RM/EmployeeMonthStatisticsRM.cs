/*
 * Holds an employee's nominal, actual and difference hours as time spans for a date.
 */
using System;

namespace prilaZa.Time.Common.RM
{
	public class EmployeeMonthStatisticsRM
	{
		public int EmployeeId { get; set; }
		public DateTime Date { get; set; }
		public TimeSpan NominalHours { get; set; }
		public TimeSpan ActualHours { get; set; }
		public TimeSpan DiffHours { get; set; }
	}
}
