/*
 * Query-side access to employees. It covers lookup by id or by login and password, and the list of
 * people a user may record time for. Entities are projected into name or detail read models.
 * CanICaptureForEmployee builds on EmployeesICanCaptureFor.
 */
using prilaZa.Contract;
using DataLayer;
using System.Collections.Generic;
using System.Linq;

namespace prilaZa.DataAccess
{
    public class UserReadModelFacade : IUserReadModelFacade
    {
        private readonly TimeCaptureContext _context;

        public UserReadModelFacade(TimeCaptureContext context)
        {
            _context = context;
        }

        public EmployeeReadModel GetEmployee(int id)
        {
            // Returns null when no employee has this id.
            return _context.Employees.Where(e => e.EmployeeId == id).Select(e=> ConvertToEmployeeReadModel(e)).FirstOrDefault();
        }
        public EmployeeReadModel GetEmployee(string loginName, string password)
        {
            // Login and password are compared as stored. Returns null when no row matches both.
            return _context.Employees.Where(e => e.Login == loginName && e.Pass == password).Select(e => ConvertToEmployeeReadModel(e)).FirstOrDefault();
        }

        public List<EmployeeNameReadModel> EmployeesICanCaptureFor(int userId)
        {
            List<EmployeeNameReadModel> result = new List<EmployeeNameReadModel>();
            // The query yields zero or one entry, so the user's own name comes first in the result
            // when the user exists.
            var me = _context.Employees.Where(e => e.EmployeeId == userId).Select(e=> ConvertToEmployeeNameReadModel(e));
            if (me != null)
                result.AddRange(me);
            // Adds active employees whose allowance row names userId as an additional editor. The
            // user is excluded here because the user was already added above.
            result.AddRange(_context.EmployeeCaptureAllowances.Join(_context.Employees, ea => ea.EmployeeId, e => e.EmployeeId, (ea, e) => new { ea, e }).Where(h=>h.ea.AdditionalEditorId==userId && h.e.Active==true && h.e.EmployeeId!=userId).Select(h=>ConvertToEmployeeNameReadModel(h.e)));
            return result;
        }

        public bool CanICaptureForEmployee(int userId, int employeeId)
        {
            // Builds the full list, then searches it by id. An employee qualifies if it is the
            // user themself or an active employee the user edits for.
            return EmployeesICanCaptureFor(userId).Find(e => e.Id == employeeId) != null;
        }

        private static EmployeeReadModel ConvertToEmployeeReadModel(Employee employee)
        {
            return new EmployeeReadModel
            {
                Id = employee.EmployeeId,
                CompanyId = employee.FaId,
                FirstName = employee.FirstName,
                LastName = employee.LastName,
                Country = employee.Country,
                Region = employee.Region
            };
        }

        private static EmployeeNameReadModel ConvertToEmployeeNameReadModel(Employee employee)
        {
            return new EmployeeNameReadModel
            {
                Id = employee.EmployeeId,
                Name = employee.LastName + ", " + employee.FirstName,
                WorkHoursPerDay = employee.WorkHoursPerDay
            };
        }
    }
}
