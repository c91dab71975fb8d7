// Stand-in for Prism 4's Microsoft.Practices.Prism.Events.IEventAggregator and EventAggregator (no package source serves Prism 4).
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.Prism.Events {
	/// <summary>
	/// Hands out one instance per event type, so publishers and subscribers meet without knowing each other.
	/// </summary>
	public interface IEventAggregator {

		/// <summary>
		/// Gets the single instance of an event type.
		/// </summary>
		TEventType GetEvent<TEventType>() where TEventType : EventBase, new();

	}

	/// <summary>
	/// The default <see cref="IEventAggregator"/>.
	/// </summary>
	public class EventAggregator : IEventAggregator {

		private readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();

		/// <summary>
		/// Gets the single instance of an event type.
		/// </summary>
		public TEventType GetEvent<TEventType>() where TEventType : EventBase, new() {
			lock (this.events) {
				EventBase existingEvent;
				if (!this.events.TryGetValue(typeof(TEventType), out existingEvent)) {
					existingEvent = new TEventType();
					this.events[typeof(TEventType)] = existingEvent;
				}
				return (TEventType)existingEvent;
			}
		}

	}
}
