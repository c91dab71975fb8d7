namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives
{
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;

	/// <summary>
	/// Represents the user interface for an IntelliPrompt quick info session.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Intelli")]
	public class IntelliPromptQuickInfo : Control
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="IntelliPromptQuickInfo"/> class.
		/// </summary>
		/// <param name="session">The <see cref="IQuickInfoSession"/> the control shows.</param>
		public IntelliPromptQuickInfo(IQuickInfoSession session)
		{
			if (session == null)
				throw new System.ArgumentNullException("session");

			this.DefaultStyleKey = typeof(IntelliPromptQuickInfo);
			this.IsTabStop = false;
			this.Session = session;
			this.SizeChanged += this.OnSizeChanged;
		}

		/// <summary>
		/// Called when the size of the control changes.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">The event data.</param>
		private void OnSizeChanged(object sender, SizeChangedEventArgs e)
		{
			// The session decides where the popup goes, so it places it again whenever the content
			// changes the control's size.
			this.Session.Reposition();
		}

		/// <summary>
		/// Gets the <see cref="Session"/>.
		/// </summary>
		public IQuickInfoSession Session { get; private set; }
	}
}
