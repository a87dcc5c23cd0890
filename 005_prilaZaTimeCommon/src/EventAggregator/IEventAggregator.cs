using System;

namespace prilaZa.Time.Common.EventAggregator
{
	/// <summary>
	/// Gives access to the message hubs, one per key.
	/// </summary>
	public interface IEventAggregator
	{
		/// <summary>
		/// Gets a <see cref="IPublisher"/> for a key.
		/// </summary>
		IPublisher GetPublisher(object key);

		/// <summary>
		/// Gets a <see cref="ISubscription"/> for a key.
		/// </summary>
		ISubscription GetSubscription(object key);

		/// <summary>
		/// Direct access to the hub behind a key, which both publishes and subscribes.
		/// </summary>
		IEventHub GetEventHub(object key);
	}

	public interface IPublisher
	{
		/// <summary>
		/// Publishes a typed message to any subscribed handler. 
		/// A subscriber will receive a message of type T if it is assignable to that type.
		/// </summary>
		void Publish<T>(T data = default(T));
	}

	public interface ISubscription
	{
		/// <summary>
		/// Method that allows a subscriber to register a subscription to an event.
		/// </summary>
		void Subscribe<T>(object subscriber, Action<T> handler);

		/// <summary>
		/// Unregisters handlers for a given subscriber instance
		/// </summary>
		void Unsubscribe(object subscriber);

		/// <summary>
		/// Unregisters a subscriber handlers for a specific type
		/// </summary>
		void Unsubscribe<T>(object subscriber, Action<T> handler = null);
	}
}
