namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {
	#region using directives

	using System;
	using System.Runtime.InteropServices.WindowsRuntime;
	using Windows.UI.Xaml;

	#endregion

	/// <summary>
	/// Represents a tick manager that uses one DotNet timer no matter how many are requested.
	/// </summary>
	internal class UniversalTimer {

		#region Delegates

		/// <summary>
		/// Handlers receive the shared timer so they can re-arm their own slot with Start from
		/// inside the callback.
		/// </summary>
		internal delegate void TickHandler(UniversalTimer timer);

		#endregion

		#region HandlerData Class

		/// <summary>
		/// Per-slot state. Handler is held weakly, so the registering code must keep its own
		/// reference to the delegate or a later tick clears the slot.
		/// </summary>
		private class HandlerData {
			internal WeakReference Handler;
			/// <summary>
			/// 0 or below means the slot is idle; only a positive value counts as armed.
			/// </summary>
			internal short Interval;
			/// <summary>
			/// Last clamped interval, reused by Start(int) to restart with the same delay.
			/// </summary>
			internal short LastInterval;
			internal DateTime StartTime;
		}

		#endregion

		internal const int	Caret								= 0;
		internal const int	EditorViewMouseSelection			= 1;
		internal const int	EditorViewMouseHover				= 2;
		internal const int	DescriptionTip						= 3;
		internal const int	UserInterfaceUpdate					= 4;
		internal const int	DelimiterHighlightUpdate			= 5;
		/// <summary>
		/// Sizes the handlers array, so it must stay one past the highest slot index.
		/// </summary>
		internal const int	HandlerTypeCount					= 6;

		private HandlerData[] handlers;
		/// <summary>
		/// Non-zero while a tick pass runs; Start and Stop called from a handler then skip their
		/// own pass and leave scheduling to the running one.
		/// </summary>
		private int processingCount							= 0;
		private DispatcherTimer timer;

		/// <summary>
		/// Initializes a new instance of the <see cref="UniversalTimer"/> class.
		/// </summary>
		public UniversalTimer() {
			Create();
		}

		/// <summary>
		/// Creates the instance.
		/// </summary>
		private void Create() {

			// Create the timer
			timer = new DispatcherTimer();
			timer.Tick += OnTimerTick;

			handlers = new HandlerData[HandlerTypeCount];
			for (int i = 0; i < HandlerTypeCount; i++) {
				HandlerData handlerData = new HandlerData();
				handlers[i] = handlerData;
			}

		}

		/// <summary>
		/// Returns a value indicating if the specified handler is currently
		/// associated with an interval and, therefore, enabled.
		/// </summary>
		/// <param name="handlerIndex">The index of the handler.</param>
		internal bool IsEnabled(int handlerIndex) {
			return ((this.handlers != null) && (this.handlers[handlerIndex].Interval > 0));
		}

		/// <summary>
		/// Ticks the universal timer.
		/// </summary>
		/// <param name="sender">The object that triggered the event.</param>
		/// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
		private void OnTimerTick(object sender, object e) {
			this.ProcessUniversalTimerTick();
		}

		/// <summary>
		/// Processes the universal timer tick.
		/// </summary>
		private void ProcessUniversalTimerTick() {

			this.processingCount++;
			try {

				// int.MaxValue means no slot is still armed after this pass.
				int smallestInterval = int.MaxValue;
				for (int i = 0; i < this.handlers.Length; i++) {
					HandlerData handlerData = this.handlers[i];
					if (handlerData.Interval > 0) {
						int intervalSoFar;
						DateTime now = DateTime.Now;
						intervalSoFar = (int)now.Subtract(handlerData.StartTime).TotalMilliseconds;
						if (intervalSoFar >= handlerData.Interval) {
							// Cleared before the call so each firing is one-shot; a handler that
							// wants repeats calls Start again.
							handlerData.Interval = 0;

							// Take some precautions to make sure we're processing the right handler
							if (handlerData.Handler != null) {
								if (handlerData.Handler.IsAlive) {
									TickHandler handler = (handlerData.Handler.Target as TickHandler);
									if (handler != null)
										handler(this);
								}
								else {
									handlerData.Handler = null;
								}
							}

						}
						// Re-read after the call because the handler may have re-armed this slot,
						// which is then scheduled in this same pass.
						if (handlerData.Interval > 0) {
							intervalSoFar = (int)DateTime.Now.Subtract(handlerData.StartTime).TotalMilliseconds;
							// Remaining time, floored at 50 ms: an interval of 500 with 480
							// elapsed gives 50; with 100 elapsed it gives 400.
							smallestInterval = Math.Min(smallestInterval, Math.Max(50, handlerData.Interval - intervalSoFar));
						}
					}
				}

				if ((smallestInterval > 0) && (smallestInterval != int.MaxValue))
					this.timer.Interval = TimeSpan.FromMilliseconds(smallestInterval);

				if ((smallestInterval > 0) && (smallestInterval != int.MaxValue)) {
					if (!this.timer.IsEnabled)
						this.timer.Start();
				}
				else {
					if (this.timer.IsEnabled)
						this.timer.Stop();
				}
			}
			finally {
				// In finally so a throwing handler does not leave the count raised, which would
				// stop Start and Stop from rescheduling.
				this.processingCount--;
			}
		}

		/// <summary>
		/// Registers a handler of a given type with this instance.  Lets the instance know about the handler but doesn't associate it with an interval yet.
		/// </summary>
		/// <param name="handlerIndex">The index of the handler.</param>
		/// <param name="handler">The handler delegate.</param>
		internal void RegisterHandler(int handlerIndex, TickHandler handler) {

			// Ensure Create() has been called
			if ((this.handlers != null) && (handler != null))
				this.handlers[handlerIndex].Handler = new WeakReference(handler);
		}

		/// <summary>
		/// Starts the timer for the specified handler.
		/// </summary>
		/// <param name="handlerIndex">The index of the handler.</param>
		internal void Start(int handlerIndex) {
			// A slot never started has 0 here, so this leaves it idle.
			Start(handlerIndex, this.handlers[handlerIndex].LastInterval);
		}

		/// <summary>
		/// Starts the timer for the specified handler.
		/// </summary>
		/// <param name="handlerIndex">The index of the handler.</param>
		/// <param name="interval">The interval before the handler is triggered.</param>
		internal void Start(int handlerIndex, int interval) {

			// Stop if necessary
			Stop(handlerIndex);

			// Set the state
			this.handlers[handlerIndex].Interval = (short)Math.Min(short.MaxValue, interval);
			// The value kept is already clamped to at most 32767 ms; 0 or a negative interval
			// leaves the slot idle.
			this.handlers[handlerIndex].LastInterval = handlers[handlerIndex].Interval;
			this.handlers[handlerIndex].StartTime = DateTime.Now;

			// Process begin update/end update block
			if (this.processingCount == 0)
				this.ProcessUniversalTimerTick();

		}

		/// <summary>
		/// Stops the timer for the specified handler.
		/// </summary>
		/// <param name="handlerIndex">The index of the handler.</param>
		internal void Stop(int handlerIndex) {

			// Don't stop if it isn't already going
			if (!this.IsEnabled(handlerIndex))
				return;

			// Set the state
			this.handlers[handlerIndex].Interval = 0;

			// Process begin update/end update block
			if (this.processingCount == 0)
				this.ProcessUniversalTimerTick();

		}

		/// <summary>
		/// Unregisters a previously registered handler from this instance.
		/// </summary>
		/// <param name="handlerIndex">The index of the handler.</param>
		internal void UnregisterHandler(int handlerIndex) {

			// Ensure Create() has been called
			if (this.handlers != null)
				this.handlers[handlerIndex].Handler = null;

		}

	}

}
