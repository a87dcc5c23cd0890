/*
 * Base for events, holding the aggregate id and version.
 */
using prilaZa.Common.Domain;

namespace prilaZa.Common.Events
{
    public abstract class EventBase : IEvent
    {
        public AggregateId Id { get; set; }
        public int Version { get; set; }
    }
}
