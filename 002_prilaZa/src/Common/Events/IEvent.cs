/*
 * Every event carries its aggregate's id and a version number.
 */
using prilaZa.Common.Domain;

namespace prilaZa.Common.Events
{
    public interface IEvent
    {
        AggregateId Id { get; set; }
        int Version { get; set; }
    }
}
