/*
 * Free-text Description attached to one Category through CategoryId and its Category reference.
 */
namespace DataLayer
{
    public class OperationDescription
    {
        public int OperationDescriptionId { get; set; }
        public int CategoryId { get; set; }
        public Category Category { get; set; }
        public string Description { get; set; }
    }
}
