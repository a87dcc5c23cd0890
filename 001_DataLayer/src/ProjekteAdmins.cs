/*
 * Plain pair of a PrjId and an integer Admin value.
 */
namespace DataLayer { 
    public class ProjekteAdmins
    {
        public int PrjId { get; set; }
        public int Admin { get; set; }
    }
}
