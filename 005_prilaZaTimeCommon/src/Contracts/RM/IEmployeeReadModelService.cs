/*
 * Declares a synchronous lookup of the employees listed for an employee id.
 */
using prilaZa.Time.Common.RM;
using System.Collections.Generic;

namespace prilaZa.Time.Common.Contracts.RM
{
	public interface IEmployeeReadModelService
	{
		List<EmployeeRM> GetAuthorizedEmployees(int employeeId);
	}
}
