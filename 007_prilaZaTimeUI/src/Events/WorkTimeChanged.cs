/*
 * Event message carrying a changed work time transfer object.
 */
using prilaZa.Time.Common.DTO;

namespace prilaZa.Time.UI.Events
{
    public class WorkTimeChanged
    {
        public WorkTimeChanged(WorkTimeDto workTime) { WorkTime = workTime; }

        public WorkTimeDto WorkTime { get; }

    }
}
