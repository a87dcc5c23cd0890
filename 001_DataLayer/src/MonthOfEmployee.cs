/*
 * Monthly figures for one employee, held as floats with no logic. HoursToWork and WorkedHours are
 * stored values and are not computed here from WorkingDays and WorkHoursPerDay.
 */
using System;

namespace DataLayer
{
    public class MonthOfEmployee
    {
        public int EmployeeId { get; set; }
        public DateTime Month { get; set; }
        public float WorkingDays { get; set; }
        
        [Obsolete("Field is not used in any logic")]
        public float? Urltage { get; set; }
        public float WorkHoursPerDay { get; set; }
        public float HoursToWork { get; set; }
        public float WorkedHours { get; set; }
    }
}
