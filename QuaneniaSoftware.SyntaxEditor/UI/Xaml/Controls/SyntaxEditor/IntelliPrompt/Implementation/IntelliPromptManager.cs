using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {

	/// <summary>
	/// Manages the IntelliPrompt sessions open in a <see cref="SyntaxEditor"/>.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Intelli")]
	public class IntelliPromptManager : IIntelliPromptManager {

		private IntelliPromptSessionCollection sessions = new IntelliPromptSessionCollection();

		/// <summary>
		/// Closes all open sessions.
		/// </summary>
		public void CloseAllSessions() {
			this.sessions.CloseAllSessions();
		}

		/// <summary>
		/// Closes the open sessions of the specified type.
		/// </summary>
		/// <param name="sessionType">The <see cref="IIntelliPromptSessionType"/> of the sessions to close.</param>
		public void CloseSessions(IIntelliPromptSessionType sessionType) {
			this.sessions.CloseSessionsExcept(sessionType, null);
		}

		/// <summary>
		/// Moves every open session's popup to follow the text it belongs to.
		/// </summary>
		public void RepositionAll() {
			this.sessions.RepositionAll();
		}

		/// <summary>
		/// Gets the open sessions, in the order they opened.
		/// </summary>
		public IIntelliPromptSessionCollection Sessions {
			get {
				return this.sessions;
			}
		}

	}

}
