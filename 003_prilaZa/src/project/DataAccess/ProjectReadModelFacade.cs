/*
 * Reads project data for time capture, serving the project list an employee may book on, a check
 * of one booking permission, and the detail lists a capture form offers for one project.
 * GetProjectDetails loads a project once with its category's service phases, trades, operations
 * and operation descriptions plus the project's own operations and descriptions, then hands that
 * one entity to static helpers that map each collection. Each helper turns a missing category or
 * collection into an empty list rather than failing. Operations and descriptions merge
 * category-level and project-level entries into one sorted list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataLayer;
using prilaZa.Contract;
using Microsoft.EntityFrameworkCore;

namespace prilaZa.project.DataAccess
{
    public class ProjectReadModelFacade : IProjectReadModelFacade
    {
        private readonly TimeCaptureContext _context;

        public ProjectReadModelFacade(TimeCaptureContext context)
        {
            _context = context;
        }

        public IEnumerable<ProjectReadModel> GetCanCaptureForProjects(int employeeId)
        {
            List<ProjectReadModel> projects = new List<ProjectReadModel>();
            // Joins employee assignments to projects on ProjectId and keeps rows for this employee
            // whose Abgesch flag is false, so an employee with no assignments or only Abgesch
            // projects gets an empty list; AddRange runs the query at once, so the returned list
            // does not depend on the context later.
            projects.AddRange(
                _context.CanWorkOnProjects.Join(
                        _context.Projects,
                        pe => pe.ProjectId,
                        p => p.ProjectId,
                        (pe, p) => new {pe, p})
                    .Where(x => x.pe.EmployeeId == employeeId && x.p.Abgesch == false)
                    .Select(x => ConvertToProjectReadModel(x.p))
            );
            return projects;
        }

        /// <summary>
        /// Looks only at the assignment table, so it answers true for an assigned project even when
        /// that project's Abgesch flag is set, unlike GetCanCaptureForProjects.
        /// </summary>
        public bool CanUserCaptureForProject(int userId, int projectId)
        {
            return _context.CanWorkOnProjects.Where(pe => pe.EmployeeId == userId && pe.ProjectId == projectId).Any();
        }

        /// <summary>
        /// The default sub-project, service phase, trade and operation ids come straight from the
        /// project's Std fields, and the lists are filled from the same loaded entity. An unknown
        /// projectId makes First in LoadProjectWithRelations throw InvalidOperationException before
        /// any read model is built.
        /// </summary>
        public ProjectDetailReadModel GetProjectDetails(int projectId)
        {
            var project = LoadProjectWithRelations(projectId);
            var readModel = new ProjectDetailReadModel
            {
                ProjectId = projectId,
                SubProjectId = project.StdSubProjectId,
                ServicePhaseId = project.StdServicePeriodId,
                TradeId = project.StdCraftId,
                OperationId = project.StdOperationId
            };
            // Sub-projects are queried by id in a separate database call, as they are not part of
            // the Include set in LoadProjectWithRelations.
            readModel.SubProjects.AddRange(LoadSubProjects(projectId));
            readModel.ServicePhases.AddRange(LoadServicePhases(project));
            readModel.Trades.AddRange(LoadTrades(project));
            readModel.Operations.AddRange(LoadOperations(project));
            readModel.OperationDescriptions.AddRange(LoadOperationDescriptions(project));
            return readModel;
        }

        private IEnumerable<ProjectRelatedDataReadModel> LoadSubProjects(int projectId)
        {
            return _context.SubProjects.Where(sp => sp.ProjectId == projectId).Select(sp =>
                new ProjectRelatedDataReadModel
                {
                    Id = sp.SubProjectId,
                    Label = sp.Beschreibung
                }
            );
        }

        private static IEnumerable<ProjectRelatedDataReadModel> LoadServicePhases(Project project)
        {
            // Category may be null, and a null category or collection yields an empty list, so a
            // project without category still gets a detail model.
            if (project.Category?.ServicePhases == null)
            {
                return new List<ProjectRelatedDataReadModel>();
            }

            return project.Category.ServicePhases.Select(sp => new ProjectRelatedDataReadModel
            {
                Id = sp.ServicePhaseId,
                Label = sp.Label,
                Number = sp.PhaseNumber
            });
        }

        private static IEnumerable<ProjectRelatedDataReadModel> LoadTrades(Project project)
        {
            if (project.Category?.Trades == null)
            {
                return new List<ProjectRelatedDataReadModel>();
            }

            return project.Category.Trades.Select(t => new ProjectRelatedDataReadModel
            {
                Id = t.TradeId,
                Label = t.Label,
                Token = t.Token
            });
        }

        /// <summary>
        /// Category operations carry Id, Label and Token, project-level ones only Id and Label;
        /// both go into one list ordered by Label, so with category "Planning" and project
        /// "Assembly" the result is Assembly then Planning. Entries with the same label from both
        /// sources are kept.
        /// </summary>
        private static IEnumerable<ProjectRelatedDataReadModel> LoadOperations(Project project)
        {
            var operations = new List<ProjectRelatedDataReadModel>();
            operations.AddRange(LoadOperationsFromCategory(project));
            operations.AddRange(LoadOperationsFromProject(project));
            return operations.OrderBy(o => o.Label);
        }

        private static IEnumerable<ProjectRelatedDataReadModel> LoadOperationsFromProject(Project project)
        {
            if (project.Operations != null)
            {
                return project.Operations.Select(o => new ProjectRelatedDataReadModel
                {
                    Id = o.ProjectLevelOperationId,
                    Label = o.Description
                });
            }

            return new List<ProjectRelatedDataReadModel>();
        }

        private static IEnumerable<ProjectRelatedDataReadModel> LoadOperationsFromCategory(Project project)
        {
            if (project.Category?.Operations != null)
            {
                return project.Category.Operations.Select(o => new ProjectRelatedDataReadModel
                {
                    Id = o.OperationId,
                    Label = o.Label,
                    Token = o.Token
                });
            }

            return new List<ProjectRelatedDataReadModel>();
        }

        /// <summary>
        /// Descriptions from both sources are merged, duplicates kept, and sorted with the default
        /// string comparison for List.Sort.
        /// </summary>
        private static IEnumerable<string> LoadOperationDescriptions(Project project)
        {
            var descriptions = new List<string>();
            descriptions.AddRange(LoadOperationDescriptionsFromCategory(project));
            descriptions.AddRange(LoadOperationDescriptionsFromProject(project));
            descriptions.Sort();
            return descriptions;
        }

        private static IEnumerable<string> LoadOperationDescriptionsFromCategory(Project project)
        {
            if (project.Category?.OperationDescriptions != null)
            {
                return project.Category.OperationDescriptions.Select(od => od.Description);
            }

            return new List<string>();
        }

        private static IEnumerable<string> LoadOperationDescriptionsFromProject(Project project)
        {
            if (project.OperationDescriptions != null)
            {
                return project.OperationDescriptions.Select(od => od.Description);
            }

            return new List<string>();
        }

        /// <summary>
        /// Every Include here feeds one of the static helpers above, which read only the loaded
        /// navigation properties; dropping an Include leaves that collection unloaded, so its
        /// helper sees a null or empty collection.
        /// </summary>
        private Project LoadProjectWithRelations(int projectId)
        {
            return _context.Projects
                .Include(p => p.Category.ServicePhases)
                .Include(p => p.Category.Trades)
                .Include(p => p.Category.Operations)
                .Include(p => p.Category.OperationDescriptions)
                .Include(p => p.OperationDescriptions)
                .Include(p => p.Operations)
                .First(p => p.ProjectId == projectId);
        }

        private static ProjectReadModel ConvertToProjectReadModel(Project project)
        {
            return new ProjectReadModel
            {
                Id = project.ProjectId,
                Name = project.Label,
                Number = project.Number
            };
        }
    }
}
