using prilaZa.Contract;
using System;
using System.Collections.Generic;

namespace prilaZa.Services
{
    /// <summary>
    /// Working days and holidays of a country and state, over an IHolidaySource.
    /// </summary>
    public class CalendarService : ICalendarService
    {
        private readonly IHolidaySource _holidaySource;

        public CalendarService(IHolidaySource holidaySource)
        {
            _holidaySource = holidaySource;
        }

        /// <summary>
        /// Counts the days Monday to Friday of the date's month that are no holidays.
        /// </summary>
        public int GetWorkDays(string country, string state, DateTime date)
        {
            Dictionary<DateTime, string> holidays = _holidaySource.GetHolidays(country, state, date.Year);
            int workDays = 0;
            for (DateTime day = new DateTime(date.Year, date.Month, 1); day.Month == date.Month; day = day.AddDays(1))
            {
                if (day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday && !holidays.ContainsKey(day))
                {
                    workDays++;
                }
            }
            return workDays;
        }

        public bool IsHoliday(string country, string state, DateTime date)
        {
            return _holidaySource.GetHolidays(country, state, date.Year).ContainsKey(date.Date);
        }

        /// <summary>
        /// Empty when the date is no holiday.
        /// </summary>
        public string GetHolidayName(string country, string state, DateTime date)
        {
            string name;
            return _holidaySource.GetHolidays(country, state, date.Year).TryGetValue(date.Date, out name) ? name : "";
        }
    }
}
