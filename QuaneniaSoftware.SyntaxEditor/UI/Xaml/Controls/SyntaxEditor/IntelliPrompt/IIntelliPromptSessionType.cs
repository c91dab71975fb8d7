using QuaneniaSoftware.Text.Utility;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Represents a type of IntelliPrompt session.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Intelli")]
	public interface IIntelliPromptSessionType : IKeyedObject {

		/// <summary>
		/// Gets a value indicating whether multiple sessions of this type may be open at once.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if multiple sessions are allowed; otherwise, <see langword="false"/>.
		/// </value>
		bool AreMultipleSessionsAllowed { get; }

	}

}
