/*
 * Holds an employee's id, name and daily work hours as a float.
 */
namespace prilaZa.Time.Common.RM
{
	public class EmployeeRM
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public float WorkHoursPerDay { get; set; }
	}
}
