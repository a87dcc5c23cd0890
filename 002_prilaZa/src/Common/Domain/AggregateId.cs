using System;

namespace prilaZa.Common.Domain
{
    /// <summary>
    /// Identity of an aggregate. Value holds an int or a Guid and may be set later, so every event
    /// sharing this instance sees the id the store assigns.
    /// </summary>
    public class AggregateId
    {
        public object Value { get; set; }

        public int IntValue => Value is int value ? value : 0;

        public Guid GuidValue => Value is Guid value ? value : Guid.Empty;

        public static AggregateId FromValue(object value)
        {
            return new AggregateId { Value = value };
        }

        public override string ToString()
        {
            return Convert.ToString(Value);
        }
    }
}
