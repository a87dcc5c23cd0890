/*
 * Read models for one employee's work day and its work time rows. Durations are stored as DateTime
 * values whose time of day carries the length. CapturedDuration and NotCapturedDuration therefore
 * work on TimeOfDay and build their results by adding to DateTime.MinValue. WorkTimeRM turns each
 * row into display text.
 */
using System;
using System.Collections.Generic;

namespace prilaZa.Time.Common.RM
{
	public class WorkDayRM
	{
		public int Id { get; set; }
		public int EmployeeId { get; set; }
		public DateTime Date { get; set; }
		public List<WorkTimeRM> WorkTimes { get; set; }
		public DateTime WorkBegin { get; set; }
		public DateTime WorkEnd { get; set; }
		public DateTime WorkDuration { get; set; }
		public DateTime BreakDuration { get; set; }
		public DateTime TotalDuration { get; set; }

		public DateTime CapturedDuration
		{
			get
			{
				// Only the break's time of day is added, e.g. 06:30 work plus 00:45 break gives
				// 07:15 on WorkDuration's date.
				return WorkDuration.Add(BreakDuration.TimeOfDay);
			}
		}

		public DateTime NotCapturedDuration
		{
			get
			{
				// Equal begin and end means no span, reported as a zero duration.
				if (WorkEnd == WorkBegin) return DateTime.MinValue;

				// An end at midnight is read as the end of the day, so 08:00 to 00:00 becomes 16
				// hours.
				var workEnd = WorkEnd.TimeOfDay == TimeSpan.Zero ? WorkEnd.AddDays(1) : WorkEnd;

				var totalWorkDuration = workEnd.Subtract(WorkBegin);

				// The gap is returned without its sign. With begin 08:00 and end 17:00 the span is
				// 9 hours, so 07:15 captured yields 01:45, and 10:00 captured yields 01:00.
				if (totalWorkDuration < CapturedDuration.TimeOfDay)
				{
					return DateTime.MinValue.Add(CapturedDuration.TimeOfDay.Subtract(totalWorkDuration));
				}
				return DateTime.MinValue.Add(totalWorkDuration.Subtract(CapturedDuration.TimeOfDay));
			}
		}

		public string Comment { get; set; }
	}

	public class WorkTimeRM
	{
		private string _projectName;

		public int Id { get; set; }
		public DateTime Begin { get; set; }
		public DateTime End { get; set; }
		public DateTime Duration { get; set; }
		public string ProjectNumber { get; set; }

		public string ProjectName
		{
			get
			{
				// A row with no project name is shown as a pause marker instead of a blank.
				if (string.IsNullOrEmpty(_projectName)) return "*** Pause ***";
				else return _projectName;
			}
			set => _projectName = value;
		}

		/// <summary>
		/// The "t" format is the current culture's short time pattern, e.g. "08:00 - 12:30 | Roof".
		/// </summary>
		public string BeginEndDisplayString => $"{Begin:t} - {End:t} | {ProjectName}";
		public string DurationDisplayString => $"{Duration:t} | {ProjectName}";
	}
}
