/*
 * Numbered phase within a Category, with an optional float Budgetanteil, where null means none is
 * recorded.
 */
namespace DataLayer
{
    public class ServicePhase
    {
        public int ServicePhaseId { get; set; }
        public int PhaseNumber { get; set; }
        public string Label { get; set; }
        public float? Budgetanteil { get; set; }
        public int CategoryId { get; set; }
        public Category Category { get; set; }
    }
}
