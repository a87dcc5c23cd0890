using System;

namespace DataLayer
{
    /// <summary>
    /// Surcharge of a company (FaId) of kind Zuart, valid from Gueltigab on.
    /// </summary>
    public class Zuschlaege
    {
        public int SzId { get; set; }
        public int FaId { get; set; }
        public DateTime? Gueltigab { get; set; }
        public string Zuart { get; set; }
        public float Zuschlag { get; set; }
    }
}
