/*
 * Event message carrying the id of an authenticated employee, fixed at construction.
 */
namespace prilaZa.Time.UI.Events
{
    public class EmployeeAuthenticated {
        public EmployeeAuthenticated(int employeeId) {
            EmployeeId = employeeId;
        }
        public int EmployeeId { get; }
    }
}
