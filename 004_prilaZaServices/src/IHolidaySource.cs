/*
 * Contract returning one year's holidays keyed by date for a country and state.
 */
using prilaZa.Contract;
using System;
using System.Collections.Generic;

namespace prilaZa.Services
{
    public interface IHolidaySource
    {
        Dictionary<DateTime, string> GetHolidays(string country, string state, int year);
    }
}
