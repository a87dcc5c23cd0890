/*
 * One time entry that belongs to a Day through DayId. It has an optional Begin and End, a required
 * Duration, and optional links to a project, subproject, service phase, operation and trade. Each
 * link pairs a nullable id with a reference, so an entry may carry none of them. Nothing here
 * derives Duration from Begin and End.
 */
using System;

namespace DataLayer
{
    public class Hour
    {
        public int HourId { get; set; }

        public int DayId { get; set; }

        public Day Day { get; set; }

        public TimeSpan? Begin { get; set; }

        public TimeSpan? End { get; set; }

        public TimeSpan Duration { get; set; }

        public string Tmpbeginn { get; set; }

        public string Tmpende { get; set; }

        public string Tmpdauer { get; set; }

        public DateTime? Abgerechnet { get; set; }

        public string Tmpabgerechnet { get; set; }

        /// <summary>
        /// Nullable, so besides true and false an entry may carry no break marking at all.
        /// </summary>
        public bool? Break { get; set; }

        public int? ProjectId { get; set; }
        public Project Project { get; set; }

        public int? SubProjectId { get; set; }
        public SubProject SubProject { get; set; }

        public int? ServicePhaseId { get; set; }
        public ServicePhase ServicePhase { get; set; }

        public int? OperationId { get; set; }
        public Operation Operation { get; set; }

        public int? TradeId { get; set; }
        public Trade Trade { get; set; }

        public string Description { get; set; }

        public DateTime? Rechnung { get; set; }

        public string Comment { get; set; }

        public string Position { get; set; }

        public string Destination { get; set; }

        public float? Kilometer { get; set; }

        public string Tmpangerechnet { get; set; }

        public int? Angerechnet { get; set; }

        public bool? UebStdAngerechnet { get; set; }

        /// <summary>
        /// Decimal keeps a stored Abrechnungssatz free of binary rounding, and null means no value
        /// was recorded.
        /// </summary>
        public decimal? Abrechnungssatz { get; set; }

        public string BemerkungIntern { get; set; }
    }
}
