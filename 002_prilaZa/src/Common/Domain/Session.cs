using System.Collections.Generic;
using System.Threading.Tasks;

namespace prilaZa.Common.Domain
{
    public class Session : ISession
    {
        private readonly IRepository _repository;
        private readonly List<AggregateRoot> _tracked = new List<AggregateRoot>();

        public Session(IRepository repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// An aggregate that is already tracked, e.g. one read through Get, is not added twice.
        /// </summary>
        public void Add<T>(T aggregate) where T : AggregateRoot
        {
            if (!_tracked.Contains(aggregate))
            {
                _tracked.Add(aggregate);
            }
        }

        public async Task<T> Get<T>(AggregateId id) where T : AggregateRoot
        {
            var aggregate = await _repository.Get<T>(id);
            Add(aggregate);
            return aggregate;
        }

        /// <summary>
        /// Saves the uncommitted events of every tracked aggregate, then forgets them all.
        /// </summary>
        public void Commit()
        {
            foreach (var aggregate in _tracked)
            {
                _repository.Save(aggregate).GetAwaiter().GetResult();
            }
            _tracked.Clear();
        }
    }
}
