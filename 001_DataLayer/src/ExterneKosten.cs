/*
 * Plain data holder with no logic. ReBetrag and ReDatum are nullable, but ZahlBetrag is not, so an
 * unset ZahlBetrag reads as 0 rather than as missing. PrjId is required, while UprId and LphId are
 * optional.
 */
using System;

namespace DataLayer
{
    public class ExterneKosten
    {
        public int ExterneKostenId { get; set; }
        public int FaId { get; set; }
        public string Empfaenger { get; set; }
        public string ReNummer { get; set; }
        public decimal? ReBetrag { get; set; }
        public DateTime? ReDatum { get; set; }
        public decimal ZahlBetrag { get; set; }
        public DateTime? ZahlDatum { get; set; }
        public int PrjId { get; set; }
        public int? UprId { get; set; }
        public int? LphId { get; set; }
    }
}
