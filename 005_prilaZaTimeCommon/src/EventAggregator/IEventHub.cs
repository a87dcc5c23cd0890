/*
 * Combines publishing and subscribing into one interface with no extra members.
 */
namespace prilaZa.Time.Common.EventAggregator
{
	public interface IEventHub : IPublisher, ISubscription
	{
	}
}
