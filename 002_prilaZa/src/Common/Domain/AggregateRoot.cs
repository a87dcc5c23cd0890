using System.Collections.Generic;
using prilaZa.Common.Events;
using prilaZa.Common.Infrastructure;

namespace prilaZa.Common.Domain
{
    /// <summary>
    /// Base of the event-sourced aggregates: each change is an event handed to the concrete
    /// aggregate's private Apply overload for the event's runtime type.
    /// </summary>
    public abstract class AggregateRoot
    {
        private readonly List<IEvent> _changes = new List<IEvent>();

        public AggregateId Id { get; protected set; }

        /// <summary>
        /// Returns the events not yet saved and forgets them.
        /// </summary>
        public IEnumerable<IEvent> FlushUncommittedChanges()
        {
            var changes = _changes.ToArray();
            _changes.Clear();
            return changes;
        }

        /// <summary>
        /// Replays stored events; they are not kept as uncommitted.
        /// </summary>
        public void LoadFromHistory(IEnumerable<IEvent> history)
        {
            foreach (var e in history)
            {
                ApplyChange(e, false);
            }
        }

        protected void ApplyChange(IEvent @event)
        {
            ApplyChange(@event, true);
        }

        private void ApplyChange(IEvent @event, bool isNew)
        {
            DynamicInvoker.Invoke(this, "Apply", new object[] { @event });
            if (isNew)
            {
                _changes.Add(@event);
            }
        }
    }
}
