/*
 * Exception for recorded time over the daily hours, built from the duration.
 */
using System;
using System.Runtime.Serialization;

namespace prilaZa.time.Contract
{

    public class DailyHoursExceededException : Exception
    {
        public DailyHoursExceededException() { }
        /// <summary>
        /// Hours come from truncated TotalHours, so 25.5 hours prints as 25:30.
        /// </summary>
        public DailyHoursExceededException(TimeSpan hours) :
            base($"recorded time of {(int)hours.TotalHours}:{hours.Minutes:00} hours exceeds daily number of hours.") { }

        protected DailyHoursExceededException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
