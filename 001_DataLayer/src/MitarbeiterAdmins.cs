/*
 * Plain pair of a MabId and an integer Admin value, with no logic.
 */
namespace DataLayer
{
    public class MitarbeiterAdmins
    {
        public int MabId { get; set; }
        public int Admin { get; set; }
    }
}
