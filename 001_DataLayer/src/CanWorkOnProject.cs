/*
 * Link row between one Employee and one Project, each given both as an id and as a reference,
 * carrying an int Budget and a decimal Kbudget.
 */
namespace DataLayer 
{
    public class CanWorkOnProject
    {
        public int CanWorkOnProjectId { get; set; }
        public Employee Employee { get; set; }
        public int ProjectId { get; set; }
        public Project Project { get; set; }
        public int EmployeeId { get; set; }
        public int Budget { get; set; }
        public decimal Kbudget { get; set; }
    }
}
