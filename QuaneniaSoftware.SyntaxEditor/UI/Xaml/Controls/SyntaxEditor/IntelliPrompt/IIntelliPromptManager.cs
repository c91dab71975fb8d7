using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Represents a manager of the IntelliPrompt sessions of a view.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Intelli")]
	public interface IIntelliPromptManager {

		/// <summary>
		/// Closes all open sessions.
		/// </summary>
		void CloseAllSessions();

		/// <summary>
		/// Closes all open sessions of the specified type.
		/// </summary>
		/// <param name="sessionType">The session type.</param>
		void CloseSessions(IIntelliPromptSessionType sessionType);

		/// <summary>
		/// Repositions all open sessions.
		/// </summary>
		void RepositionAll();

		/// <summary>
		/// Gets the collection of open sessions.
		/// </summary>
		/// <value>The <see cref="IIntelliPromptSessionCollection"/> of open sessions.</value>
		IIntelliPromptSessionCollection Sessions { get; }

	}

}
