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
            return _context.Employees.Where(e => e.EmployeeId == id).Select(e=> ConvertToEmployeeReadModel(e)).FirstOrDefault();
        }
        public EmployeeReadModel GetEmployee(string loginName, string password)
        {
            return _context.Employees.Where(e => e.Login == loginName && e.Pass == password).Select(e => ConvertToEmployeeReadModel(e)).FirstOrDefault();
        }

        public List<EmployeeNameReadModel> EmployeesICanCaptureFor(int id)
        {
            List<EmployeeNameReadModel> result = new List<EmployeeNameReadModel>();
            var me = _context.Employees.Where(e => e.EmployeeId == id).Select(e=> ConvertToEmployeeNameReadModel(e));
            if (me != null)
                result.AddRange(me);
            result.AddRange(_context.EmployeeCaptureAllowanceses.Join(_context.Employees, ea => ea.EmployeeId, e => e.EmployeeId, (ea, e) => new { ea, e }).Where(h=>h.ea.AdditionalEditorId==id && h.e.Active==true && h.e.EmployeeId!=id).Select(h=>ConvertToEmployeeNameReadModel(h.e)));
            return result;
        }

        public bool CanICaptureForEmployee(int id, int employeeId)
        {
            return EmployeesICanCaptureFor(id).Find(e => e.Id == employeeId) != null;
        }

        private static prilaZa.Contract.EmployeeReadModel ConvertToEmployeeReadModel(DataLayer.Employee employee)
        {
            EmployeeReadModel emplReadModel = new EmployeeReadModel
            {
                Id = employee.EmployeeId,
                CompanyId = employee.FaId,
                FirstName = employee.FirstName,
                LastName = employee.LastName,
                Country = employee.Country,
                Region = employee.Region
            };
            return emplReadModel;
        }

        private static EmployeeNameReadModel ConvertToEmployeeNameReadModel(DataLayer.Employee employee)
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
