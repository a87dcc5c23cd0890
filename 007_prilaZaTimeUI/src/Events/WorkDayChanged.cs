/*
 * Event message carrying a changed work day read model.
 */
using prilaZa.Time.Common.RM;

namespace prilaZa.Time.UI.Events
{
    public class WorkDayChanged
    {
        public WorkDayRM WorkDay { get; }

        public WorkDayChanged(WorkDayRM workDay) { WorkDay = workDay; }
    }
}
