/*
 * Exception for a recorded time period that overlaps another, naming its start and end times.
 */
using System;
using System.Runtime.Serialization;

namespace prilaZa.time.Contract
{

    public class PeriodOverlappingException : Exception
    {
        public PeriodOverlappingException() { }
        /// <summary>
        /// Only hour and minute are printed, for example 9:05 to 14:30, so the date is left out.
        /// </summary>
        public PeriodOverlappingException(DateTime begin, DateTime end) : 
            base($"time from {begin.Hour}:{begin.Minute:00} to {end.Hour}:{end.Minute:00} overlaps with another time recorded.") { }

        protected PeriodOverlappingException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
