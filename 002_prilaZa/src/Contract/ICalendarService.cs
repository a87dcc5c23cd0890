/*
 * Calendar lookups keyed by country, state and date: work-day counts, holiday checks and holiday
 * names.
 */
using System;

namespace prilaZa.Contract
{
    public interface ICalendarService
    {
        int GetWorkDays(string country, string state, DateTime date);
        bool IsHoliday(string country, string state, DateTime date);
        string GetHolidayName(string country, string state, DateTime date);
    }
}
