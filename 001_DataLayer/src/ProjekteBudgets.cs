/*
 * Decimal Kbudget and a note for one combination of PrjId and LphId.
 */
namespace DataLayer
{
    public class ProjekteBudgets
    {
        public int PrjId { get; set; }
        public int LphId { get; set; }
        public decimal Kbudget { get; set; }
        public string Bemerkung { get; set; }
    }
}
