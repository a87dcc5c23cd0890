/*
 * Public-field carrier for a work day's id and its optional begin and end times.
 */
using System;

namespace prilaZa.time.Contract
{
    public class WorkDayBeginEnd
    {
        public int WorkDayId;
        public DateTime? Begin;
        public DateTime? End;
    }
}
