using System;

namespace DataLayer
{
    /// <summary>
    /// Overtime period of a company (FaId) from Von to Bis, weighted by Faktor from Gueltigab on.
    /// </summary>
    public class Ueberstundenzeiten
    {
        public int SatzId { get; set; }
        public int FaId { get; set; }
        public DateTime? Von { get; set; }
        public string Vontmp { get; set; }
        public DateTime? Bis { get; set; }
        public string Bistmp { get; set; }
        public float Faktor { get; set; }
        public DateTime? Gueltigab { get; set; }
    }
}
