/*
 * Declares a synchronous lookup of the projects listed for an employee id.
 */
using prilaZa.Time.Common.RM;
using System.Collections.Generic;

namespace prilaZa.Time.Common.Contracts.RM
{
	public interface IProjectReadModelService
	{
		List<ProjectRM> GetAuthorizedProjects(int employeeId);
	}
}
