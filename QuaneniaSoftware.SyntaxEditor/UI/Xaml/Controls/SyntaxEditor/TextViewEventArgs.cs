using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor
{
	/// <summary>
	/// Provides event data for events for <see cref="ITextView"/> instances.
	/// </summary>
	public class TextViewEventArgs
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="TextViewEventArgs"/> class.
		/// </summary>
		/// <param name="view">The <see cref="ITextView"/> that is raising the event.</param>
		public TextViewEventArgs(ITextView view)
		{
			// View is only set here; the private setter keeps it fixed for handlers.
			this.View = view;
		}

		/// <summary>
		/// Gets or sets whether the event has been handled.
		/// </summary>
		public bool Handled { get; set; }

		/// <summary>
		/// Gets the <see cref="ITextView"/> that raised the event.
		/// </summary>
		public ITextView View { get; private set; }

	}
}
