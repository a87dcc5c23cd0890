/*
 * Description text tied to one Project, shaped like ProjectLevelOperation but kept as a separate
 * type.
 */
namespace DataLayer
{
    public class ProjectLevelOperationDescription
    {
        public int ProjectLevelOperationDescriptionId { get; set; }
        public int ProjectId { get; set; }
        public Project Project { get; set; }
        public string Description { get; set; }
    }
}
