/*
 * Read models for the time view: a month statistics value, a work day with its flattened entries,
 * and the flat entry shape.
 */
using System;
using System.Collections.Generic;

namespace prilaZa.time.Contract
{
    /// <summary>
    /// A struct, so copies are independent, and a default instance has zero hours and
    /// DateTime.MinValue as its date.
    /// </summary>
    public struct StatisticsReadModel
    {
        public int EmployeeId { get; set; }
        public DateTime Date { get; set; }
        public TimeSpan NominalHours { get; set; }
        public TimeSpan ActualHours { get; set; }
        /// <summary>
        /// Actual minus nominal hours, so overtime is positive.
        /// </summary>
        public TimeSpan DiffHours { get; set; }
    }

    public class WorkDay
    {
        public int Id { get; set; }
        public int EmployeeId { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// WorkTimes has no initializer, so it stays null until it is set.
        /// </summary>
        public List<WorkTimeFlat> WorkTimes { get; set; }
        public DateTime? WorkBegin { get; set; }
        public DateTime? WorkEnd { get; set; }
        /// <summary>
        /// These durations are DateTime values, unlike the TimeSpan hours in StatisticsReadModel.
        /// </summary>
        public DateTime WorkDuration { get; set; }
        public DateTime BreakDuration { get; set; }
        public DateTime TotalDuration { get; set; }
        public string Comment { get; set; }
    }

    public class WorkTimeFlat
    {
        public int Id { get; set; }
        public DateTime? Begin { get; set; }
        public DateTime? End { get; set; }
        public DateTime Duration { get; set; }
        public string ProjectName { get; set; }
        public string ProjectNumber { get; set; }
    }
}
