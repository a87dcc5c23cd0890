/*
 * Plain pair of a MabId and an FaId, with no logic.
 */
namespace DataLayer
{
    public class MitarbeiterVerfuegbar
    {
        public int MabId { get; set; }
        public int FaId { get; set; }
    }
}
