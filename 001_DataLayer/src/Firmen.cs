/*
 * Settings record for one FaId, with no logic. Most flags and numbers are nullable, so each
 * consumer must choose a default for a null value. The same FaId key also appears on Employee,
 * Project, Category and other rows.
 */
namespace DataLayer
{
    public class Firmen
    {
        public int FaId { get; set; }
        public string Firmenname { get; set; }
        public string Freischaltcode { get; set; }
        public bool? FlgTage { get; set; }
        public int? AnzeigeTage { get; set; }
        public bool? FlgMinuten { get; set; }
        public int? RundeMinuten { get; set; }
        public bool? FlgUhrzeiten { get; set; }
        public bool? FlgLogin { get; set; }
        public bool? FlgEinsch { get; set; }
        public decimal? KmPausch { get; set; }
        public float? BudgetGrenze { get; set; }
        public bool? HideClosedProjectFilter { get; set; }
        public bool? HideInactiveCoworkerFilter { get; set; }
    }
}
