// Stand-in for Prism 4's Microsoft.Practices.Prism.Events.EventBase (no package source serves Prism 4).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Practices.Prism.Events {
	/// <summary>
	/// Keeps the subscriptions of an event and calls them on publish.
	/// </summary>
	public abstract class EventBase {

		private readonly List<EventSubscription> subscriptions = new List<EventSubscription>();

		/// <summary>
		/// A subscription: its token and a strategy that returns the call to make, or <c>null</c> once the subscriber is gone.
		/// </summary>
		internal sealed class EventSubscription {
			internal SubscriptionToken Token;
			internal Func<Action<object[]>> GetExecutionStrategy;
		}

		/// <summary>
		/// Adds a subscription.
		/// </summary>
		internal SubscriptionToken InternalSubscribe(Func<Action<object[]>> getExecutionStrategy) {
			var subscription = new EventSubscription { Token = new SubscriptionToken(), GetExecutionStrategy = getExecutionStrategy };
			lock (this.subscriptions) this.subscriptions.Add(subscription);
			return subscription.Token;
		}

		/// <summary>
		/// Calls every live subscription and drops the ones whose subscriber was collected.
		/// </summary>
		protected virtual void InternalPublish(params object[] arguments) {
			List<Action<object[]>> executionStrategies = new List<Action<object[]>>();
			lock (this.subscriptions) {
				for (int index = this.subscriptions.Count - 1; index >= 0; index--) {
					Action<object[]> strategy = this.subscriptions[index].GetExecutionStrategy();
					if (strategy == null) this.subscriptions.RemoveAt(index);
					else executionStrategies.Insert(0, strategy);
				}
			}
			foreach (Action<object[]> strategy in executionStrategies) strategy(arguments);
		}

	}
}
