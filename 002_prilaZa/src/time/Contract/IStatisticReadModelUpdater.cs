/*
 * Recomputes month statistics, either from a work day id or from employee and date.
 */
using System;

namespace prilaZa.time.Contract
{
    public interface IStatisticReadModelUpdater
    {
        void UpdateMonthStatistics(int workDayId);
        void UpdateMonthStatistics(int employeeId, DateTime date);
    }
}
