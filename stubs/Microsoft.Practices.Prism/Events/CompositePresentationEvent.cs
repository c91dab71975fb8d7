// Stand-in for Prism 4's Microsoft.Practices.Prism.Events.CompositePresentationEvent<TPayload> (no package source serves Prism 4).
using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace Microsoft.Practices.Prism.Events {
	/// <summary>
	/// An event with a payload, delivered on the publisher thread, the UI thread or a background thread.
	/// </summary>
	/// <typeparam name="TPayload">The type of the payload.</typeparam>
	public class CompositePresentationEvent<TPayload> : EventBase {

		/// <summary>
		/// Subscribes on the publisher thread, holding the action weakly.
		/// </summary>
		public SubscriptionToken Subscribe(Action<TPayload> action) {
			return this.Subscribe(action, ThreadOption.PublisherThread);
		}

		/// <summary>
		/// Subscribes on a thread, holding the action weakly.
		/// </summary>
		public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption) {
			return this.Subscribe(action, threadOption, false);
		}

		/// <summary>
		/// Subscribes on a thread.
		/// </summary>
		public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive) {
			return this.Subscribe(action, threadOption, keepSubscriberReferenceAlive, null);
		}

		/// <summary>
		/// Subscribes on a thread, for the payloads that pass a filter.
		/// </summary>
		/// <param name="action">The action called with the payload.</param>
		/// <param name="threadOption">The thread the action runs on.</param>
		/// <param name="keepSubscriberReferenceAlive">Whether the action is held strongly; otherwise its target may be collected, which ends the subscription.</param>
		/// <param name="filter">A filter for the payloads; <c>null</c> takes all.</param>
		public virtual SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive, Predicate<TPayload> filter) {
			if (action == null) throw new ArgumentNullException("action");
			var actionReference = new DelegateReference(action, keepSubscriberReferenceAlive);
			var filterReference = (filter != null) ? new DelegateReference(filter, keepSubscriberReferenceAlive) : null;
			// The UI dispatcher is taken when subscribing, as the subscriber is on the UI thread then or the application exists.
			Dispatcher uiDispatcher = (threadOption == ThreadOption.UIThread) ? GetUIDispatcher() : null;

			return this.InternalSubscribe(() => {
				var liveAction = (Action<TPayload>)actionReference.Target;
				if (liveAction == null) return null;
				Predicate<TPayload> liveFilter = null;
				if (filterReference != null) {
					liveFilter = (Predicate<TPayload>)filterReference.Target;
					if (liveFilter == null) return null;
				}
				return arguments => {
					TPayload payload = ((arguments != null) && (arguments.Length > 0) && (arguments[0] != null)) ? (TPayload)arguments[0] : default(TPayload);
					if ((liveFilter != null) && !liveFilter(payload)) return;
					switch (threadOption) {
						case ThreadOption.UIThread:
							if (uiDispatcher != null) uiDispatcher.BeginInvoke(liveAction, payload);
							else liveAction(payload);
							break;
						case ThreadOption.BackgroundThread:
							ThreadPool.QueueUserWorkItem(state => liveAction(payload));
							break;
						default:
							liveAction(payload);
							break;
					}
				};
			});
		}

		/// <summary>
		/// Publishes the event to its subscribers.
		/// </summary>
		public virtual void Publish(TPayload payload) {
			this.InternalPublish(payload);
		}

		private static Dispatcher GetUIDispatcher() {
			Application application = Application.Current;
			if (application != null) return application.Dispatcher;
			return Dispatcher.FromThread(Thread.CurrentThread);
		}

	}
}
