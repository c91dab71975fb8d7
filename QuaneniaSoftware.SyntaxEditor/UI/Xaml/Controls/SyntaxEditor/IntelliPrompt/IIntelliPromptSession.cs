using System;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Provides the requirements for an IntelliPrompt session, a popup feature opened over an <see cref="IEditorView"/>.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Intelli")]
	public interface IIntelliPromptSession : IServiceLocator {

		/// <summary>
		/// Occurs after the session closes.
		/// </summary>
		event EventHandler Closed;

		/// <summary>
		/// Occurs after the session opens.
		/// </summary>
		event EventHandler Opened;

		/// <summary>
		/// Closes the session.
		/// </summary>
		/// <param name="cancelled">Whether the session is cancelled rather than completed.</param>
		void Close(bool cancelled);

		/// <summary>
		/// Gets whether the session is open.
		/// </summary>
		/// <value><c>true</c> if the session is open; otherwise, <c>false</c>.</value>
		bool IsOpen { get; }

		/// <summary>
		/// Moves the session's popup to follow the text it belongs to.
		/// </summary>
		void Reposition();

		/// <summary>
		/// Gets the type of the session.
		/// </summary>
		/// <value>The <see cref="IIntelliPromptSessionType"/> of the session.</value>
		IIntelliPromptSessionType SessionType { get; }

		/// <summary>
		/// Gets the view the session is open in.
		/// </summary>
		/// <value>The <see cref="IEditorView"/>, or <see langword="null"/> while the session is closed.</value>
		IEditorView View { get; }

	}

}
