/*
 * Loads an aggregate by its id and saves one; expectedVersion is optional and null by default.
 */
using System.Threading;
using System.Threading.Tasks;

namespace prilaZa.Common.Domain
{
    public interface IRepository
    {
        Task<T> Get<T>(AggregateId aggregateId, CancellationToken cancellationToken = default(CancellationToken))
            where T : AggregateRoot;

        Task Save<T>(T aggregate, int? expectedVersion = null,
            CancellationToken cancellationToken = default(CancellationToken)) where T : AggregateRoot;
    }
}
