/*
 * Child of one Project, linked by ProjectId and a reference, with a Beschreibung text.
 */
namespace DataLayer
{
    public class SubProject
    {
        public int SubProjectId { get; set; }
        public int ProjectId { get; set; }
        public Project Project { get; set; }

        public string Beschreibung { get; set; }
    }
}
