/*
 * Project queries: projects an employee may capture time for, a user-and-project permission check,
 * and project details.
 */
using System.Collections.Generic;

namespace prilaZa.Contract
{
    public interface IProjectReadModelFacade
    {
        IEnumerable<ProjectReadModel> GetCanCaptureForProjects(int employeeId);
        bool CanUserCaptureForProject(int userId, int projectId);
        ProjectDetailReadModel GetProjectDetails(int projectId);
    }
}
