/*
 * Work-day time capture: fetch or create the day for an employee and date. The int id that comes
 * back is the workDayId taken by the begin/end and comment changes and by the work time inserts,
 * updates and deletes.
 */
using System;

namespace prilaZa.time.Contract
{
    public interface ITimeCaptureService
    {
        WorkDay GetWorkDay(int employeeId, DateTime date);
        int CreateWorkDayIfNotExists(int employeeId, DateTime date);
        void ChangeBeginEnd(int workDayId, DateTime? begin, DateTime? end);
        void ChangeComment(int workDayId, string comment);
        WorkTimeDetail GetWorkTime(int workTimeId);
        void InsertWorkTime(int workDayId, WorkTimeDetail workTime);
        void UpdateWorkTime(int workDayId, WorkTimeDetail workTime);
        void DeleteWorkTime(int workDayId, int workTimeId);
    }
}
