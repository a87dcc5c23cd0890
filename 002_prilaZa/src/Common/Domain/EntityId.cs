namespace prilaZa.Common.Domain
{
    /// <summary>
    /// Identity of an entity inside an aggregate.
    /// </summary>
    public class EntityId
    {
        public int IntValue { get; }

        private EntityId(int value)
        {
            IntValue = value;
        }

        public static EntityId FromValue(int value)
        {
            return new EntityId(value);
        }
    }
}
