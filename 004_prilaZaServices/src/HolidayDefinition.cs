/*
 * Holds one holiday rule as values fixed at construction: country, state, name, a Date that may be
 * null, and a day offset; the constructor stores its arguments as given.
 */
using System;

namespace prilaZa.Services
{
    public class HolidayDefinition
    {
        public String Country { get; }
        public String State { get; }
        public String Name { get; }

        public DateTime? Date { get; }

        public Int32 RelativeEasterDay { get; }

        public HolidayDefinition(String country, String state, String name, DateTime? date, Int32 relativeEasterDay)
        {
            Country = country;
            State = state;
            Name = name;
            Date = date;
            RelativeEasterDay = relativeEasterDay;
        }

    }
    
}
