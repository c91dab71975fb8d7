namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides a language service that is told when a view starts and stops showing a document of its language.
	/// </summary>
	public interface ITextViewLifecycleEventSink {

		/// <summary>
		/// Notifies the service that a view shows a document of its language.
		/// </summary>
		/// <param name="view">The view.</param>
		void NotifyViewAttached(ITextView view);

		/// <summary>
		/// Notifies the service that a view no longer shows a document of its language.
		/// </summary>
		/// <param name="view">The view.</param>
		void NotifyViewDetached(ITextView view);

	}

}
