/*
 * Read models for choosing a project. A detail model holds the chosen sub-level ids and the lists
 * to pick them from, and a shared entry type fills those lists.
 */
using System.Collections.Generic;

namespace prilaZa.Contract
{
    public class ProjectRelatedDataReadModel
    {
        public int Id { get; set; }

        public string Token { get; set; }

        public int Number { get; set; }

        public string Label { get; set; }
    }

    public class ProjectDetailReadModel
    {
        public int ProjectId { get; set; }
        /// <summary>
        /// These ids are nullable, so null leaves that level unchosen.
        /// </summary>
        public int? SubProjectId { get; set; }
        public int? ServicePhaseId { get; set; }
        public int? TradeId { get; set; }
        public int? OperationId { get; set; }

        /// <summary>
        /// The lists start empty rather than null, so callers can iterate or add to them without a
        /// null check.
        /// </summary>
        public List<ProjectRelatedDataReadModel> SubProjects { get; set; } = new List<ProjectRelatedDataReadModel>();
        public List<ProjectRelatedDataReadModel> ServicePhases { get; set; } = new List<ProjectRelatedDataReadModel>();
        public List<ProjectRelatedDataReadModel> Trades { get; set; } = new List<ProjectRelatedDataReadModel>();
        public List<ProjectRelatedDataReadModel> Operations { get; set; } = new List<ProjectRelatedDataReadModel>();
        public List<string> OperationDescriptions { get; set; } = new List<string>();
    }

    public class ProjectReadModel
    {
        public int Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Number is a string here, unlike the int Number of ProjectRelatedDataReadModel.
        /// </summary>
        public string Number { get; set; }
    }
}
