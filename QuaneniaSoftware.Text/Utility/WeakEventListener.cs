namespace QuaneniaSoftware.Text.Utility {

	using System;

	/// <summary>
	/// Represents an event handler that holds its target instance weakly, so that an event source
	/// does not keep the instance alive. Once the instance has been collected, the next event
	/// detaches the listener.
	/// </summary>
	/// <typeparam name="TInstance">The type of the instance that handles the event.</typeparam>
	/// <typeparam name="TEventArgs">The type of the event data.</typeparam>
	public class WeakEventListener<TInstance, TEventArgs> where TInstance : class {

		private WeakReference<TInstance> instanceReference;
		private Action<WeakEventListener<TInstance, TEventArgs>> onDetachAction;
		private Action<TInstance, object, TEventArgs> onEventAction;

		/// <summary>
		/// Initializes a new instance of the <see cref="WeakEventListener{TInstance, TEventArgs}"/> class.
		/// </summary>
		/// <param name="instance">The instance that handles the event.</param>
		/// <param name="onEventAction">Called with the instance, the sender and the event data for each event.</param>
		/// <param name="onDetachAction">Called once on <see cref="Detach"/> to remove <see cref="OnEvent"/> from the source.</param>
		public WeakEventListener(TInstance instance, Action<TInstance, object, TEventArgs> onEventAction, Action<WeakEventListener<TInstance, TEventArgs>> onDetachAction) {
			if (instance == null)
				throw new ArgumentNullException("instance");
			this.instanceReference = new WeakReference<TInstance>(instance);
			this.onEventAction = onEventAction;
			this.onDetachAction = onDetachAction;
		}

		/// <summary>
		/// Detaches the listener from the event source.
		/// </summary>
		public void Detach() {
			Action<WeakEventListener<TInstance, TEventArgs>> action = this.onDetachAction;
			this.onDetachAction = null;
			this.onEventAction = null;
			if (action != null)
				action(this);
		}

		/// <summary>
		/// Handles the event: forwards it to the instance, or detaches when the instance has been collected.
		/// </summary>
		/// <param name="source">The sender of the event.</param>
		/// <param name="eventArgs">The event data.</param>
		public void OnEvent(object source, TEventArgs eventArgs) {
			TInstance instance;
			if (this.instanceReference.TryGetTarget(out instance)) {
				Action<TInstance, object, TEventArgs> action = this.onEventAction;
				if (action != null)
					action(instance, source, eventArgs);
			}
			else
				this.Detach();
		}
	}
}
