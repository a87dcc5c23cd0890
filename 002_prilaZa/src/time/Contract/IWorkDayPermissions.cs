/*
 * Permission checks for time capture: by date, by user and project, and by user alone.
 */
using System;

namespace prilaZa.time.Contract
{
    public interface IWorkDayPermissions
    {
        bool HasDatePermission(DateTime date);
        bool HasProjectPermission(int userId, int projectId);
        bool HasUserPermission(int userId);
    }
}
