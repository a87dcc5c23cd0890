/*
 * Record keyed by MabId and a GueltigAb date that holds decimal cost amounts. Lohnnebenkosten and
 * WagnisGewinn are nullable, while the other two amounts default to 0.
 */
using System;

namespace DataLayer 
{    

    public class MitarbeiterStundensaetze
    {
        public int MabId { get; set; }
        public DateTime GueltigAb { get; set; }
        public string Funktion { get; set; }
        public decimal Lohnkosten { get; set; }
        public decimal? Lohnnebenkosten { get; set; }
        public decimal Gemeinkosten { get; set; }
        public decimal? WagnisGewinn { get; set; }
    }
}
