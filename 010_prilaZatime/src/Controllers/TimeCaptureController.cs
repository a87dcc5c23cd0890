/*
 * Serves the time capture screens over HTTP to signed-in callers. Reads come from the user,
 * project and statistic read models and from the calendar service, and writes to work days and
 * entries go to the time capture service. Routes carry the employee, project, work day and entry
 * ids. The caller's own id is used only for the employee list and comes from the PrimarySid claim.
 * OnActionExecuted runs after every action and turns the two capture-rule exceptions into 409
 * Conflict, with the exception message as the body; it leaves any other exception as it is.
 */
using System;
using System.Security.Claims;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using prilaZa.Contract;
using prilaZa.time.Contract;

namespace prilaZa.time.Controllers
{
    [Authorize]
    [Route("api/timecapture")]
    public class TimeCaptureController : Controller
    {
        private readonly ITimeCaptureService _timeCaptureService;
        private readonly IUserReadModelFacade _userReadModelFacade;
        private readonly IProjectReadModelFacade _projectReadModelFacade;
        private readonly IStatisticReadModelFacade _statisticReadModelFacade;
        private readonly ICalendarService _calendarService;

        public TimeCaptureController(ITimeCaptureService timeCaptureService, IUserReadModelFacade userReadModelFacade,
            IProjectReadModelFacade projectReadModelFacade, IStatisticReadModelFacade statisticReadModelFacade,
            ICalendarService calendarService)
        {
            _timeCaptureService = timeCaptureService;
            _userReadModelFacade = userReadModelFacade;
            _projectReadModelFacade = projectReadModelFacade;
            _statisticReadModelFacade = statisticReadModelFacade;
            _calendarService = calendarService;
        }

        /// <summary>
        /// An overlapping entry or more than 24 hours a day answers 409 Conflict.
        /// </summary>
        public override void OnActionExecuted(ActionExecutedContext context)
        {
            if (context.Exception is PeriodOverlappingException || context.Exception is DailyHoursExceededException)
            {
                context.Result = StatusCode(409, context.Exception.Message);
                // Marking the exception handled stops it from propagating, so the 409 result is
                // sent instead of an error response.
                context.ExceptionHandled = true;
            }
        }

        [HttpGet("employees")]
        public IActionResult GetAuthorizedUsers()
        {
            // The caller's employee id comes from the token's PrimarySid claim; int.Parse throws
            // when that claim is missing or not a number.
            return Json(_userReadModelFacade.EmployeesICanCaptureFor(int.Parse(User.FindFirstValue(ClaimTypes.PrimarySid))));
        }

        [HttpGet("employees/{employeeId}/projects")]
        public IActionResult GetAuthorizedProjects(int employeeId)
        {
            return Json(_projectReadModelFacade.GetCanCaptureForProjects(employeeId));
        }

        [HttpGet("projects/{projectId}/typings")]
        public IActionResult GetProjectWorkTimeTypings(int projectId)
        {
            return Json(_projectReadModelFacade.GetProjectDetails(projectId));
        }

        [HttpGet("employees/{employeeId}/workdays/{date}")]
        public IActionResult GetWorkDay(int employeeId, DateTime date)
        {
            return Json(_timeCaptureService.GetWorkDay(employeeId, date));
        }

        [HttpPost("employees/{employeeId}/workdays/{date}")]
        public IActionResult CreateWorkDay(int employeeId, DateTime date)
        {
            return Json(_timeCaptureService.CreateWorkDayIfNotExists(employeeId, date));
        }

        /// <summary>
        /// Void actions like this answer 200 with an empty body when nothing throws.
        /// </summary>
        [HttpPut("workdays/{workDayId}/beginend")]
        public void ChangeBeginEnd(int workDayId, [FromBody] WorkDayBeginEnd beginEnd)
        {
            _timeCaptureService.ChangeBeginEnd(workDayId, beginEnd.Begin, beginEnd.End);
        }

        /// <summary>
        /// The body must be a JSON string, since the comment is bound FromBody to a string.
        /// </summary>
        [HttpPut("workdays/{workDayId}/comment")]
        public void ChangeComment(int workDayId, [FromBody] string comment)
        {
            _timeCaptureService.ChangeComment(workDayId, comment);
        }

        [HttpGet("employees/{employeeId}/holidays/{date}")]
        public IActionResult GetHolidayName(int employeeId, DateTime date)
        {
            // The holiday name depends on where the employee works, so the employee's country and
            // region are read before the calendar is asked.
            var employee = _userReadModelFacade.GetEmployee(employeeId);
            return Json(_calendarService.GetHolidayName(employee.Country, employee.Region, date));
        }

        [HttpGet("employees/{employeeId}/statistics/{date}")]
        public IActionResult GetEmployeeMonthStatistics(int employeeId, DateTime date)
        {
            return Json(_statisticReadModelFacade.GetMonthStatistics(employeeId, date));
        }

        [HttpGet("worktimes/{workTimeId}")]
        public IActionResult GetWorkTime(int workTimeId)
        {
            return Json(_timeCaptureService.GetWorkTime(workTimeId));
        }

        /// <summary>
        /// If the service throws one of the two exceptions that OnActionExecuted handles, the
        /// caller gets 409 instead of a server error.
        /// </summary>
        [HttpPost("workdays/{workDayId}/worktimes")]
        public void InsertWorkTime(int workDayId, [FromBody] WorkTimeDetail workTime)
        {
            _timeCaptureService.InsertWorkTime(workDayId, workTime);
        }

        [HttpPut("workdays/{workDayId}/worktimes/{workTimeId}")]
        public void UpdateWorkTime(int workDayId, [FromBody] WorkTimeDetail workTime)
        {
            _timeCaptureService.UpdateWorkTime(workDayId, workTime);
        }

        [HttpDelete("workdays/{workDayId}/worktimes/{workTimeId}")]
        public void DeleteWorkTime(int workDayId, int workTimeId)
        {
            _timeCaptureService.DeleteWorkTime(workDayId, workTimeId);
        }
    }
}
