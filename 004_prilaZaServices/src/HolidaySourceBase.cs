/*
 * Builds a date-to-name holiday map for one country, state and year from a list of definitions.
 * Each matching entry lands on a fixed day, an offset from Easter Sunday, or a day counted back
 * from 24 December. GetEasterDate runs once per call.
 */
using System;
using System.Collections.Generic;

namespace prilaZa.Services
{
    public abstract class HolidaySourceBase
    {
        protected Dictionary<DateTime, string> GetHolidaysFromDefinitions(string country, string state, int year, List<HolidayDefinition> source)
        {
            Dictionary<DateTime, string> holidays = new Dictionary<DateTime, string>();
            DateTime easter = GetEasterDate(year);
            foreach (HolidayDefinition holiday in source)
            {
                if (holiday.Country != country) continue;
                // Entries with state "Einheitlich" apply to every state of the country.
                if ((holiday.State != "Einheitlich") && (holiday.State != state)) continue;
                if (holiday.Date != null)
                {
                    // Dictionary.Add throws if two matching definitions land on the same date.
                    holidays.Add(new DateTime(year, holiday.Date.Value.Month, holiday.Date.Value.Day), holiday.Name);
                }
                else
                {
                    // 999 marks entries that have no Easter offset.
                    if (holiday.RelativeEasterDay != 999)
                    {
                        holidays.Add(easter.AddDays(holiday.RelativeEasterDay), holiday.Name);
                    }
                    else
                    {
                        int diff;
                        if (easter.Month == 3)
                        {
                            diff = (33 - easter.Day) % 7;
                        }
                        else
                        {
                            diff = (30 - easter.Day) % 7;
                        }
                        // Example: Easter on 31 March gives diff (33-31)%7 = 2, so 24 December
                        // minus 34 days, which is 20 November.
                        holidays.Add(new DateTime(year, 12, 24).AddDays(-(32 + diff)), holiday.Name);
                    }
                }
            }
            return holidays;
        }

        protected DateTime GetEasterDate(int year)
        {
            int century = year / 100;
            int lunarShift = 15 + (3 * century + 3) / 4 - (8 * century + 13) / 25;
            int solarShift = 2 - (3 * century + 3) / 4;
            int cycle = year % 19;
            int moonSeed = (19 * cycle + lunarShift) % 30;
            int correction = (moonSeed + cycle / 11) / 29;
            int fullMoon = 21 + moonSeed - correction;

            int firstSunday = 7 - (year + year / 4 + solarShift) % 7;
            int sundayOffset = 7 - (fullMoon - firstSunday) % 7;
            int marchDay = fullMoon + sundayOffset;

            // Example 2024: marchDay 31 gives month 3, day 31, and marchDay 32 would give month 4,
            // day 1.
            int month = 2 + (marchDay + 30) / 31;
            int day = marchDay - 31 * (month / 4);

            return new DateTime(year, month, day);
        }
    }
}
