/*
 * Event message carrying a changed employee and its Id, which is read from that employee at
 * construction, so a null employee throws.
 */
using prilaZa.Time.Common.RM;

namespace prilaZa.Time.UI.Events
{
    public class EmployeeChanged
    {
        public int EmployeeId { get; }
        public EmployeeRM Employee { get; }

        public EmployeeChanged(EmployeeRM employee)
        {
            Employee = employee;
            EmployeeId = employee.Id;
        }
    }
}
