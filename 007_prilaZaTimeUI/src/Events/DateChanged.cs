/*
 * Event message carrying a changed date, fixed at construction.
 */
using System;

namespace prilaZa.Time.UI.Events
{
    public class DateChanged { 
        public DateTime Date { get; }

        public DateChanged(DateTime date) {
            Date = date;
        }
    }
}
