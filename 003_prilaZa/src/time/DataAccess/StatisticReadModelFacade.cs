/*
 * Reads an employee's stored monthly statistics and turns the hour counts into TimeSpans for the
 * StatisticsReadModel.
 */
using System;
using DataLayer;
using System.Linq;
using prilaZa.Common.Domain;
using prilaZa.time.Contract;

namespace prilaZa.time.DataAccess
{
    public class StatisticReadModelFacade : IStatisticReadModelFacade
    {
        private readonly TimeCaptureContext _context;

        public StatisticReadModelFacade(TimeCaptureContext context)
        {
            _context = context;
        }

        public StatisticsReadModel GetMonthStatistics(int employeeId, DateTime date)
        {
            // Month rows are keyed by the first day of the month, matching what
            // StatisticReadModelUpdater writes; a missing row falls back to an unsaved
            // MonthOfEmployee with its default values.
            var queryDate = new DateTime(date.Year, date.Month, 1);
            var monthEntry = _context.MonthOfEmployee.FirstOrDefault(m => m.EmployeeId == employeeId && m.Month == queryDate) ?? new MonthOfEmployee();
            return new StatisticsReadModel
            {
                Date = date,
                EmployeeId = employeeId,
                NominalHours = TimeSpan.FromHours(monthEntry.HoursToWork),
                ActualHours = TimeSpan.FromHours(monthEntry.WorkedHours),
                DiffHours = TimeSpan.FromHours(monthEntry.WorkedHours - monthEntry.HoursToWork),
            };
        }
    
    }
}
