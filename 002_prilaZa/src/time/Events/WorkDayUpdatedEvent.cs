/*
 * Events for changes to an existing work day, each naming the day through the inherited Id. They
 * carry a new begin and end, recalculated work, break and total durations, or a new comment.
 */
using prilaZa.Common.Domain;
using prilaZa.Common.Events;
using System;

namespace prilaZa.time.Events
{
    public class WorkDayBeginEndChangedEvent : EventBase
    {
        /// <summary>
        /// Both values are nullable, so the event can carry a missing begin or end as well as a set
        /// one.
        /// </summary>
        public DateTime? WorkBegin { get; }
        public DateTime? WorkEnd { get; }

        public WorkDayBeginEndChangedEvent(AggregateId id, DateTime? workBegin, DateTime? workEnd)
        {
            Id = id;
            WorkBegin = workBegin;
            WorkEnd = workEnd;
        }
    }

    public class WorkDayUpdatedEvent : EventBase
    {
        /// <summary>
        /// Durations travel as DateTime, matching the duration fields of the WorkDay read model.
        /// </summary>
        public DateTime WorkDuration { get; }
        public DateTime BreakDuration { get; }
        public DateTime TotalDuration { get; }

        public WorkDayUpdatedEvent(AggregateId id, DateTime workDuration, DateTime breakDuration, DateTime totalDuration)
        {
            Id = id;
            WorkDuration = workDuration;
            BreakDuration = breakDuration;
            TotalDuration = totalDuration;
        }
    }

    public class WorkDayCommentChanged : EventBase
    {
        public string Comment { get; }

        public WorkDayCommentChanged(AggregateId id, string comment)
        {
            Id = id;
            Comment = comment;
        }
    }
}
