/*
 * Reads a work day by employee and date, or one work time entry by id.
 */
using System;

namespace prilaZa.time.Contract
{
    public interface IWorkDayReadModelFacade
    {
        WorkDay FindDay(int employeeId, DateTime date);
        WorkTimeDetail GetWorkTimeDetail(int id);
    }
}
