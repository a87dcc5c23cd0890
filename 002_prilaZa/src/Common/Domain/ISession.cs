using System.Threading.Tasks;

namespace prilaZa.Common.Domain
{
    /// <summary>
    /// Unit of work over an IRepository: aggregates that are read or added are saved on Commit.
    /// </summary>
    public interface ISession
    {
        void Add<T>(T aggregate) where T : AggregateRoot;
        Task<T> Get<T>(AggregateId id) where T : AggregateRoot;
        void Commit();
    }
}
