/*
 * One employee's record for a single Date. It holds that day's Hour entries, nullable overall
 * begin and end times, and non-nullable total, break and work durations. Nothing here computes the
 * durations, so they read as TimeSpan.Zero until something sets them.
 */
using System;
using System.Collections.Generic;

namespace DataLayer
{
    public class Day
    {
        public int Id { get; set; }
        public int EmployeeId { get; set; }
        public Employee Employee { get; set; }
        public DateTime Date { get; set; }
        public ICollection<Hour> Hours { get; set; }

        /// <summary>
        /// Nullable, so a day can exist with no recorded overall begin or end.
        /// </summary>
        public TimeSpan? TotalBegin { get; set; }
        public TimeSpan? TotalEnd { get; set; }

        [Obsolete("Field is only used in old part for temporary calculations")]
        public string Tmpbeginn { get; set; }
        [Obsolete("Field is only used in old part for temporary calculations")]
        public string Tmpende { get; set; }

        public TimeSpan TotalDuration { get; set; }
        public TimeSpan BreakDuration { get; set; }
        public TimeSpan WorkDuration { get; set; }

        [Obsolete("Field is not used in any logic")]
        public bool Vacation { get; set; }

        public string Comment { get; set; }
    }
}
