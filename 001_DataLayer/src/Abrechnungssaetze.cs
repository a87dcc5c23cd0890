/*
 * Plain data holder with no logic that pairs the integer keys MabId, ProjektId, TatId and FaId
 * with a decimal Satz, a Gueltigab date and three free-text fields.
 */
using System;

namespace DataLayer
{
    public class Abrechnungssaetze
    {
        public int SatzId { get; set; }
        public int MabId { get; set; }
        public int ProjektId { get; set; }
        public int TatId { get; set; }
        public decimal Satz { get; set; }
        public DateTime Gueltigab { get; set; }
        public int FaId { get; set; }
        public string Taaetigkeit { get; set; }
        public string Bemerkung { get; set; }
        public string Taetigkeit { get; set; }
    }
}
