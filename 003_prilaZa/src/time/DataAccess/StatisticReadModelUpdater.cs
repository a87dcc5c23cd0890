/*
 * Recomputes and stores an employee's MonthOfEmployee statistics row, reached either by work-day
 * id or by employee and date. The row is created on first use, taking its nominal hours from the
 * employee record and the calendar service. Worked hours are summed afresh from that month's Day
 * rows on every call and saved with one SaveChanges.
 */
using prilaZa.time.Contract;
using System;
using System.Collections.Generic;
using System.Linq;
using DataLayer;
using prilaZa.Common.Domain;
using prilaZa.Contract;

namespace prilaZa.time.DataAccess
{
    public class StatisticReadModelUpdater : IStatisticReadModelUpdater
    {
        private readonly TimeCaptureContext _context;
        private readonly ICalendarService _calendarService;

        public StatisticReadModelUpdater(TimeCaptureContext context, ICalendarService calendarService)
        {
            _context = context;
            _calendarService = calendarService;
        }

        public void UpdateMonthStatistics(int workDayId)
        {
            var affectedEntry = _context.Days
                .Where(d => d.Id == workDayId)
                .FirstOrDefault();

            // An unknown work-day id leaves the statistics unchanged.
            if (affectedEntry == null)
            {
                return;
            }

            UpdateMonthStatistics(affectedEntry.EmployeeId, affectedEntry.Date);
        }

        public void UpdateMonthStatistics(int employeeId, DateTime date)
        {
            var queryDate = new DateTime(date.Year, date.Month, 1);
            var employeeEntry = _context.Employees.Find(employeeId);
            var monthEntry = GetMonth(employeeId, queryDate);

            if (monthEntry == null)
            {
                monthEntry = new MonthOfEmployee
                {
                    EmployeeId = employeeId,
                    Month = queryDate,
                };

                _context.Add(monthEntry);

                // Nominal hours are set only when the row is created, so later changes to hours
                // per day or to the calendar leave an existing month alone; 8 hours per day over
                // 21 working days gives 168.
                monthEntry.WorkHoursPerDay = employeeEntry.WorkHoursPerDay;
                monthEntry.WorkingDays = _calendarService.GetWorkDays(employeeEntry.Country, employeeEntry.Region, queryDate);
                monthEntry.HoursToWork = monthEntry.WorkHoursPerDay * monthEntry.WorkingDays;
            }

            monthEntry.WorkedHours = GetWorkedHoursInMonth(GetWorkDayEntriesForEmployeeInMonth(employeeId, queryDate));

            _context.SaveChanges();
        }

        private IEnumerable<Day> GetWorkDayEntriesForEmployeeInMonth(int employeeId, DateTime firstDayOfMonth)
        {
            return _context.Days
                .Where(day => day.EmployeeId == employeeId && day.Date >= firstDayOfMonth.Date && day.Date < firstDayOfMonth.Date.AddMonths(1));
        }

        private static float GetWorkedHoursInMonth(IEnumerable<Day> workDayEntriesInMonth)
        {
            var durationHelper = new DateTime(1, 1, 1, 0, 0, 0);
            // Only the Hours, Minutes and Seconds parts of each WorkDuration are kept, dropping
            // whole days and fractions of a second; 7:45:00 becomes 7.75 hours, and a month with
            // no days sums to 0.
            return workDayEntriesInMonth
                .Select(workDay => new DateTime(1, 1, 1, workDay.WorkDuration.Hours, workDay.WorkDuration.Minutes, workDay.WorkDuration.Seconds))
                .Select(cleanedDuration => (float)(cleanedDuration - durationHelper).TotalHours)
                .Sum();
        }

        private MonthOfEmployee GetMonth(int employeeId, DateTime queryDate) => _context.MonthOfEmployee.FirstOrDefault(m => m.EmployeeId == employeeId && m.Month == queryDate);
    }
}
