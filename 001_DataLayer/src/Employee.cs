/*
 * Employee record with name and login strings, a float WorkHoursPerDay and several flags, plus two
 * link collections: CanWorkOnProject rows for the projects the employee is linked to, and
 * AdditionalEditors rows.
 */
using System.Collections.Generic;

namespace DataLayer
{
    public class Employee
    {
        public int EmployeeId { get; set; }
        public ICollection<CanWorkOnProject> CanWorkOnProjects { get; set; }
        public ICollection<AllowedToCaptureWorktimeFor> AdditionalEditors { get; set; }
        public int FaId { get; set; }
        public string Kuerzel { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Login { get; set; }
        public string Pass { get; set; }
        public float WorkHoursPerDay { get; set; }
        public bool Admin { get; set; }
        /// <summary>
        /// GroupLeader and Active are nullable, so null is neither true nor false, and each caller
        /// must decide how a missing value counts.
        /// </summary>
        public bool? GroupLeader { get; set; }
        public bool? Active { get; set; }
        public string Country { get; set; }
        public string Region { get; set; }
        public string UebStdMod { get; set; }
        public int? ArbstdOffen { get; set; }
        public string TmparbstdOffen { get; set; }
        public int? Uebstdpauschal { get; set; }
        public string TmpstundenPauschal { get; set; }
    }
}
