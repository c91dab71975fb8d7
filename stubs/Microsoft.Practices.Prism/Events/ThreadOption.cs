// Stand-in for Prism 4's Microsoft.Practices.Prism.Events.ThreadOption (no package source serves Prism 4).
namespace Microsoft.Practices.Prism.Events {
	/// <summary>
	/// The thread on which a subscriber receives an event.
	/// </summary>
	public enum ThreadOption {
		/// <summary>The thread that publishes the event.</summary>
		PublisherThread,
		/// <summary>The UI thread.</summary>
		UIThread,
		/// <summary>A thread-pool thread.</summary>
		BackgroundThread
	}
}
