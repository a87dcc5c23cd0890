/*
 * Project record owned by an FaId, with an optional Category, child SubProjects, and project-level
 * operations and descriptions. Kbudget is a required decimal, while ExternalCostBudget and
 * ProjectBudget are nullable, so for those two null and 0 mean different things.
 */
using System.Collections.Generic;

namespace DataLayer
{
    public class Project
    {
        public int ProjectId { get; set; }

        public ICollection<SubProject> SubProjects { get; set; }
        public ICollection<ProjectLevelOperationDescription> OperationDescriptions { get; set; }
        public ICollection<ProjectLevelOperation> Operations { get; set; }

        public int FaId { get; set; }
        public string Number { get; set; }
        public string Token { get; set; }
        public string Label { get; set; }
        public int? CategoryId { get; set; }
        public Category Category { get; set; }
        public bool Abgesch { get; set; }
        public decimal Kbudget { get; set; }
        public string Sapnr { get; set; }
        public string Kst { get; set; }
        public string Bemerkung { get; set; }
        /// <summary>
        /// These Std ids are plain nullable integers with no reference properties, so nothing in
        /// this class ties them to existing rows.
        /// </summary>
        public int? StdServicePeriodId { get; set; }
        public int? StdOperationId { get; set; }
        public int? StdCraftId { get; set; }
        public int? StdSubProjectId { get; set; }
        public decimal? ExternalCostBudget { get; set; }
        public decimal? ProjectBudget { get; set; }
    }
}
