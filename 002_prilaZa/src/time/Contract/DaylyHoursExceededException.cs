using System;
using System.Runtime.Serialization;

namespace prilaZa.time.Contract
{

    public class DaylyHoursExceededException : Exception
    {
        public DaylyHoursExceededException() { }
        /// <summary>
        /// Whole TotalHours keeps spans over a day readable: 25 h 30 min prints as 25:30.
        /// </summary>
        public DaylyHoursExceededException(TimeSpan hours) :
            base($"recorded time of {(int)hours.TotalHours}:{hours.Minutes:00} hours exceeds daily number of hours.") { }

        protected DaylyHoursExceededException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
