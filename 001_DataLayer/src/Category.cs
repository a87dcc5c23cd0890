/*
 * Groups ServicePhases, Projects, Trades, Operations and OperationDescriptions under one
 * CategoryId. ServicePhase, Operation, OperationDescription and Project point back through their
 * own CategoryId and Category reference, and Project's CategoryId is nullable, so a project may
 * belong to no category.
 */
using System.Collections.Generic;

namespace DataLayer
{
    public class Category
    {
        public int CategoryId { get; set; }
        public int FaId { get; set; }
        public string Label { get; set; }

        public ICollection<ServicePhase> ServicePhases { get; set; }
        public ICollection<Project> Projects { get; set; }
        public ICollection<Trade> Trades { get; set; }
        public ICollection<Operation> Operations { get; set; }
        public ICollection<OperationDescription> OperationDescriptions { get; set; }
    }
}
