/*
 * Returns one employee's month statistics for the month given by a date.
 */
using System;

namespace prilaZa.time.Contract
{
    public interface IStatisticReadModelFacade
    {
        StatisticsReadModel GetMonthStatistics(int employeeId, DateTime date);
    }
}
