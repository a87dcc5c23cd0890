/*
 * Answers three yes/no checks for capturing work-day entries: whether a date lies inside the
 * configured look-back window, whether a user may capture for a project, and whether the signed-in
 * user may capture for another employee. The signed-in user's id is read once, at construction.
 */
using prilaZa.Contract;
using prilaZa.time.Contract;
using Microsoft.AspNetCore.Http;
using System;
using System.Security.Claims;

namespace prilaZa.time.AggregatePermissions
{
    public class WorkDayPermissions : IWorkDayPermissions
    {
        private readonly int _loggedInUserId;
        private readonly IUserReadModelFacade _userReadModelFacade;
        private readonly IProjectReadModelFacade _projectReadModelFacade;
        private readonly IOptionsReader _optionsReader;

        public WorkDayPermissions(IHttpContextAccessor httpContextAccessor, 
            IUserReadModelFacade userReadModelFacade, IProjectReadModelFacade projectReadModelFacade, 
            IOptionsReader optionsReader) {
            // int.Parse throws when the PrimarySid claim is absent or not numeric, so this type
            // can only be built inside an authenticated request.
            _loggedInUserId = int.Parse(httpContextAccessor.HttpContext.User.FindFirstValue(ClaimTypes.PrimarySid));
            _userReadModelFacade = userReadModelFacade;
            _projectReadModelFacade = projectReadModelFacade;
            _optionsReader = optionsReader;
        }

        public bool HasDatePermission(DateTime date)
        {
            var dayLimit = _optionsReader.GetOption("DayLimit", 0);
            // With DayLimit 7, a date eight days ago plus 7 gives yesterday, which is earlier than
            // today, so it is refused. A limit of 0 or less turns the check off.
            if(dayLimit>0 && date.AddDays(dayLimit)<DateTime.Today) { return false; }
            return true;
        }
        public bool HasProjectPermission(int userId, int projectId)
        {
            return _projectReadModelFacade.CanUserCaptureForProject(userId, projectId);
        }

        public bool HasUserPermission(int userId)
        {
            return _userReadModelFacade.CanICaptureForEmployee(_loggedInUserId, userId);
        }
    }
}
