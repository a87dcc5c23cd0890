using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace prilaZa.Time.Common.EventAggregator
{
	/// <summary>
	/// Hands out publishers and subscriptions that share one hub per key, so a publisher and a
	/// subscriber only meet when given an equal key. The dictionary is not locked.
	/// </summary>
	public class EventAggregator : IEventAggregator
	{
		private Dictionary<object, IEventHub> _eventHubs = new Dictionary<object, IEventHub>();

		public IPublisher GetPublisher(object key)
		{
			var eventHub = GetEventHub(key);
			return new Publisher(eventHub);
		}

		public ISubscription GetSubscription(object key)
		{
			var eventHub = GetEventHub(key);
			return new Subscription(eventHub);
		}

		/// <summary>
		/// Creates the hub on first use of a key. A null key throws from the dictionary.
		/// </summary>
		public IEventHub GetEventHub(object key)
		{
			IEventHub eventHub = null;
			if (!_eventHubs.TryGetValue(key, out eventHub))
			{
				eventHub = new EventHub();
				_eventHubs.Add(key, eventHub);
			}
			return eventHub;
		}
	}

	public class Publisher : IPublisher
	{
		private IEventHub _eventHub;

		public Publisher(IEventHub eventHub)
		{
			_eventHub = eventHub;
		}

		public void Publish<T>(T data = default(T))
		{
			_eventHub.Publish(data);
		}
	}

	public class Subscription : ISubscription
	{
		private IEventHub _eventHub;

		public Subscription(IEventHub eventHub)
		{
			_eventHub = eventHub;
		}

		public void Subscribe<T>(object subscriber, Action<T> handler) =>
			_eventHub.Subscribe(subscriber, handler);

		public void Unsubscribe(object subscriber) =>
			_eventHub.Unsubscribe(subscriber);

		public void Unsubscribe<T>(object subscriber, Action<T> handler = null) =>
			_eventHub.Unsubscribe(subscriber, handler);
	}

	/// <summary>
	/// Holds handlers with weak references to their subscribers, so a subscriber that has been
	/// collected drops out on the next publish or unsubscribe.
	/// </summary>
	public class EventHub : IEventHub
	{
		internal object locker = new object();
		internal List<Handler> handlers = new List<Handler>();

		/// <summary>
		/// Handlers are chosen under the lock but invoked outside it, so a handler may subscribe or
		/// unsubscribe without deadlock. A handler receives the message when its registered type is
		/// assignable from T, so a handler for a base type also gets derived messages.
		/// </summary>
		public void Publish<T>(T data = default(T))
		{
			var filteredHandlers = new List<Handler>(handlers.Count);
			var deadHandlers = new List<Handler>(handlers.Count);
			lock (locker)
			{
				foreach (var handler in handlers)
				{
					if (!handler.Subscriber.IsAlive)
						deadHandlers.Add(handler);
					else if (handler.Type.GetTypeInfo().IsAssignableFrom(typeof(T).GetTypeInfo()))
						filteredHandlers.Add(handler);
				}

				// remove dead handlers
				foreach (var deadHandler in deadHandlers)
					handlers.Remove(deadHandler);
			}

			// invoke all handler; a handler for object or an interface cannot be cast to Action<T>
			// when T is a value type, so it is invoked dynamically.
			foreach (var handler in filteredHandlers)
				if (handler.Action is Action<T> action) action.Invoke(data);
				else handler.Action.DynamicInvoke(data);
		}

		public void Subscribe<T>(object subscriber, Action<T> handler)
		{
			var newHandler = new Handler()
			{
				Action = handler,
				Subscriber = new WeakReference(subscriber),
				Type = typeof(T),
			};

			lock (locker)
			{
				// add handler
				handlers.Add(newHandler);
			}
		}

		/// <summary>
		/// Also sweeps out handlers whose subscriber is gone. A subscriber collected after the IsAlive
		/// check reads as null Target and is swept on a later call.
		/// </summary>
		public void Unsubscribe(object subscriber)
		{
			lock (locker)
			{
				// find the subscriber's handlers and dead ones
				var handlersToRemove = handlers
					.Where((h) => !h.Subscriber.IsAlive || subscriber.Equals(h.Subscriber.Target))
					.ToList();

				// remove handlers
				foreach (var h in handlersToRemove)
					handlers.Remove(h);
			}
		}

		/// <summary>
		/// Removes the subscriber's handlers for exactly type T, or only the given delegate when
		/// one is passed. Dead handlers are removed regardless of type.
		/// </summary>
		public void Unsubscribe<T>(object subscriber, Action<T> handler = null)
		{
			lock (locker)
			{
				// find the subscriber's handlers and dead ones
				var handlersToRemove = handlers
					.Where((h) =>
						!h.Subscriber.IsAlive ||
						subscriber.Equals(h.Subscriber.Target) && h.Type == typeof(T));

				if (handler != null)
				{
					handlersToRemove = handlersToRemove
						.Where(h => h.Action.Equals(handler));
				}

				// remove handlers
				foreach (var h in handlersToRemove.ToList())
					handlers.Remove(h);
			}
		}

		internal class Handler
		{
			public Delegate Action { get; set; }
			public WeakReference Subscriber { get; set; }
			public Type Type { get; set; }
		}
	}
}
