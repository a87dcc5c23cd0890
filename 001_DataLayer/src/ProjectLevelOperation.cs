/*
 * Description text tied to one Project through ProjectId and its Project reference.
 */
namespace DataLayer
{
    public class ProjectLevelOperation
    {
        public int ProjectLevelOperationId { get; set; }
        public int ProjectId { get; set; }
        public Project Project { get; set; }
        public string Description { get; set; }
    }
}
