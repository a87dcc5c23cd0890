/*
 * Editable record of one work time entry. It holds the work day, employee and date, optional begin
 * and end, duration, the project breakdown, description, destination and kilometres.
 */
using System;

namespace prilaZa.time.Contract
{
    public class WorkTimeDetail
    {
        public int Id { get; set; }
        public int WorkDayId { get; set; }
        public int EmployeeId { get; set; }
        public DateTime Date { get; set; }
        public DateTime? Begin { get; set; }
        public DateTime? End { get; set; }
        public TimeSpan Duration { get; set; }
        /// <summary>
        /// Break is computed from ProjectId being 0 and the setter discards its value. Assigning
        /// Break changes nothing; only ProjectId decides it.
        /// </summary>
        public bool Break { get { return ProjectId == 0; } set { } }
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
