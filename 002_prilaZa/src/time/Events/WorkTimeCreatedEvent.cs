/*
 * Events for adding, changing and removing single work time entries. Id holds the aggregate id
 * passed first, and WorkTimeId holds the entry's own entity id. The created and updated events
 * carry the entry's full state, while the deleted event carries only the two ids.
 */
using prilaZa.Common.Domain;
using prilaZa.Common.Events;
using System;

namespace prilaZa.time.Events
{
    public class WorkTimeCreatedEvent : EventBase
    {
        /// <summary>
        /// Entity id of the entry itself, separate from the aggregate Id set in the constructor.
        /// </summary>
        public EntityId WorkTimeId { get; }
        public DateTime Date { get; }
        public DateTime? Begin { get; }
        public DateTime? End { get; }
        /// <summary>
        /// A TimeSpan here, while the WorkDay and WorkTimeFlat read models hold durations as
        /// DateTime.
        /// </summary>
        public TimeSpan Duration { get; }
        /// <summary>
        /// Project 0 means a break, so any non-zero project id makes it work time.
        /// </summary>
        public bool Break { get { return ProjectId == 0; } }
        /// <summary>
        /// Break reads from this value: ProjectId 0 gives Break true, and ProjectId 12 gives Break
        /// false.
        /// </summary>
        public int ProjectId { get; }
        /// <summary>
        /// The sub-level ids are plain ints with no null state, unlike the nullable ids in
        /// ProjectDetailReadModel.
        /// </summary>
        public int SubProjectId { get;}
        public int ServicePhaseId { get; }
        public int TradeId { get; }
        public int OperationId { get; }
        public string Description { get; }
        public string Destination { get; }
        public float Kilometer { get; }

        /// <summary>
        /// Each argument goes straight to its same-named property. The five int ids share a type,
        /// as do the two strings, so passing them in the wrong order still compiles.
        /// </summary>
        public WorkTimeCreatedEvent(AggregateId id, EntityId workTimeId, DateTime date, DateTime? begin, DateTime? end, TimeSpan duration, int projectId, int subProjectId, int servicePhaseId, int tradeId, int operationId, string description, string destination, float kilometer)
        {
            Id = id;
            WorkTimeId = workTimeId;
            Date = date;
            Begin = begin;
            End = end;
            Duration = duration;
            ProjectId = projectId;
            SubProjectId = subProjectId;
            ServicePhaseId = servicePhaseId;
            TradeId = tradeId;
            OperationId = operationId;
            Description = description;
            Destination = destination;
            Kilometer = kilometer;
        }
    }

    /// <summary>
    /// Same shape as the created event, with Break likewise derived from ProjectId being 0. It
    /// carries the entry's full state, not only the changed fields.
    /// </summary>
    public class WorkTimeUpdatedEvent : EventBase
    {
        public EntityId WorkTimeId { get; }
        public DateTime Date { get; }
        public DateTime? Begin { get; }
        public DateTime? End { get; }
        public TimeSpan Duration { get; }
        public bool Break { get { return ProjectId == 0; } }
        public int ProjectId { get; }
        public int SubProjectId { get; }
        public int ServicePhaseId { get; }
        public int TradeId { get; }
        public int OperationId { get; }
        public string Description { get; }
        public string Destination { get; }
        public float Kilometer { get; }

        public WorkTimeUpdatedEvent(AggregateId id, EntityId workTimeId, DateTime date, DateTime? begin, DateTime? end, TimeSpan duration, int projectId, int subProjectId, int servicePhaseId, int tradeId, int operationId, string description, string destination, float kilometer)
        {
            Id = id;
            WorkTimeId = workTimeId;
            Date = date;
            Begin = begin;
            End = end;
            Duration = duration;
            ProjectId = projectId;
            SubProjectId = subProjectId;
            ServicePhaseId = servicePhaseId;
            TradeId = tradeId;
            OperationId = operationId;
            Description = description;
            Destination = destination;
            Kilometer = kilometer;
        }
    }

    /// <summary>
    /// Carries only the aggregate id and the removed entry's id.
    /// </summary>
    public class WorkTimeDeletedEvent : EventBase
    {
        public EntityId WorkTimeId { get; }

        public WorkTimeDeletedEvent(AggregateId id, EntityId workTimeId)
        {
            Id = id;
            WorkTimeId = workTimeId;
        }
    }
}
