/*
 * Supplies the route strings that the REST service clients request, grouped by server area. The
 * routes must be absolute URLs, because the base class splits them with Uri. Routes with
 * parameters hold lowercase placeholders such as {employeeid}, which Format fills from the
 * property names of anonymous objects.
 */
namespace prilaZa.Time.UI
{
    public interface IRouting
    {
        string ComponentsInfos { get; }

        //Account
        string LogIn { get; }
        string RefreshLogIn { get; }

        //Options
        string GetOption { get; }

        //TimeCaptureReadModel
        string GetAuthorizedUsers { get; }
        string GetAuthorizedProjects { get; }
        string GetProjectWorkTimeTypings { get; }
        string CreateWorkDay { get; }
        string GetWorkDay { get; }
        string ChangeBeginEnd { get; }
        string ChangeComment { get; }
        string GetHolidayName { get; }
        string GetEmployeeMonthStatistics { get; }

        //TimeCapture
        string GetWorkTime { get; }
        string InsertWorkTime { get; }
        string UpdateWorkTime { get; }
        string DeleteWorkTime { get; }
    }
}
