/*
 * Employee lookups by id or by login name and password, plus the employees a user may capture time
 * for.
 */
using System.Collections.Generic;

namespace prilaZa.Contract
{
    public interface IUserReadModelFacade
    {
        EmployeeReadModel GetEmployee( int id );
        EmployeeReadModel GetEmployee( string loginName, string password );
        List<EmployeeNameReadModel> EmployeesICanCaptureFor( int userId );
        bool CanICaptureForEmployee( int userId, int employeeId );
    }
}
