/*
 * Value object for one work-time entry. When both times are given, it moves begin and end onto the
 * entry's date, orders and rounds them, and derives the duration; otherwise it rounds the given
 * duration. Project 0 marks the entry as a break. Overlap checks compare times of day only.
 */
using System;

namespace prilaZa.time.ValueObjects {
    public class Period {
        /// <summary>
        /// Shared by all instances and written by TimeCaptureService; the rounding methods turn 0
        /// into 1 on first use.
        /// </summary>
        public static int RoundMinutes = 15;

        public int WorkTimeId { get; }
        public DateTime? Begin { get; }
        public DateTime? End { get; }
        public TimeSpan Duration { get; }
        public bool IsBreak { get; }

        public Period(int workTimeId, DateTime date, DateTime? firstTime, DateTime? secondTime, TimeSpan duration, int projectId) {
            WorkTimeId = workTimeId;
            // Only two different times take this branch; otherwise Begin and End stay null and the
            // duration argument is used.
            if (firstTime != null && secondTime != null && (secondTime != firstTime)) {
                firstTime = date.Date + firstTime.Value.TimeOfDay;

                secondTime = date.Date + secondTime.Value.TimeOfDay;
                // An end at midnight means the next day, so 22:00 to 00:00 becomes 22:00 to 00:00
                // of the next day, which is 2 hours.
                int addDays = (secondTime.Value.TimeOfDay == TimeSpan.Zero) ? 1 : 0;

                if ((firstTime < secondTime) || (addDays > 0)) {
                    Begin = RoundTime(firstTime.Value);
                    End = RoundTime(secondTime.Value).AddDays(addDays);
                } else {
                    // Reversed times are swapped, so 17:00 to 09:00 becomes 09:00 to 17:00.
                    Begin = RoundTime(secondTime.Value);
                    End = RoundTime(firstTime.Value);
                }

                Duration = End.Value - Begin.Value;
            } else {
                Duration = RoundTime(duration);
            }

            // Rounding can produce zero: with 15-minute steps, 08:01 to 08:05 rounds both times to
            // 08:00.
            if (Duration == TimeSpan.Zero) {
                throw new System.Exception("Duration must not be Zero");
            }

            IsBreak = projectId == 0;
        }

        private DateTime RoundTime(DateTime time) {
            if (RoundMinutes == 0) {
                RoundMinutes = 1;
            }

            TimeSpan roundSpan = TimeSpan.FromMinutes(RoundMinutes);
            long mod = time.Ticks % roundSpan.Ticks;
            // Remainders above half a step round up, half or less round down: with 15 minutes,
            // 08:07:30 becomes 08:00 and 08:08 becomes 08:15.
            long add = mod > roundSpan.Ticks / 2 ? roundSpan.Ticks : 0;
            return new DateTime(time.Ticks + add - mod, time.Kind);
        }

        private TimeSpan RoundTime(TimeSpan time) {
            if (RoundMinutes == 0) {
                RoundMinutes = 1;
            }

            TimeSpan roundSpan = TimeSpan.FromMinutes(RoundMinutes);
            long mod = time.Ticks % roundSpan.Ticks;
            long add = mod > roundSpan.Ticks / 2 ? roundSpan.Ticks : 0;
            return new TimeSpan(time.Ticks + add - mod);
        }

        public bool IsOverlapping(Period period) {
            // Duration-only periods, which lack a begin or end, never overlap anything.
            if (Begin == null) return false;
            if (End == null) return false;
            if (period.Begin == null) return false;
            if (period.End == null) return false;
            // Only times of day are compared, so the dates are ignored, and periods that merely
            // touch at a boundary do not overlap. An end at midnight of the next day counts as 24:00.
            return ((period.Begin.Value.TimeOfDay < End.Value - Begin.Value.Date) && (period.End.Value - period.Begin.Value.Date > Begin.Value.TimeOfDay));
        }
    }
}
