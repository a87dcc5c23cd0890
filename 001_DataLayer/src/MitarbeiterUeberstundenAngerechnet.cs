/*
 * Record with an integer Stunden count, a required Datum, an optional DatumFuer and a nullable
 * MabId.
 */
using System;

namespace DataLayer
{
    public class MitarbeiterUeberstundenAngerechnet
    {
        public int UebstId { get; set; }
        public int? MabId { get; set; }
        public DateTime Datum { get; set; }
        public DateTime? DatumFuer { get; set; }
        public int Stunden { get; set; }
        public string Bemerkung { get; set; }
    }
}
