/*
 * Raised when no aggregate of the given type has the id; its message names both.
 */
using System;

namespace prilaZa.Common.Domain.Exception
{
    public class AggregateNotFoundException : System.Exception
    {
        public AggregateNotFoundException(Type type, AggregateId id)
            : base($"Aggregate {type.Name} with id {id} was not found")
        {
        }
    }
}
