using System;

namespace prilaZa.Common.Domain.Factories
{
    public static class AggregateFactory
    {
        /// <summary>
        /// Creates an empty aggregate through its parameterless constructor, public or not.
        /// </summary>
        public static T CreateAggregate<T>() where T : AggregateRoot
        {
            return (T)Activator.CreateInstance(typeof(T), true);
        }
    }
}
