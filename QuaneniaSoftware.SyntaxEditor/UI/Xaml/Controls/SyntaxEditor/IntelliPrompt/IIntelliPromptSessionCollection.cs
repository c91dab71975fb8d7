using QuaneniaSoftware.Text.Utility;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Represents a collection of IntelliPrompt sessions.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Intelli")]
	public interface IIntelliPromptSessionCollection : IObservableCollection<IIntelliPromptSession>, IList<IIntelliPromptSession> {

		/// <summary>
		/// Returns whether the collection contains a session of the specified type.
		/// </summary>
		/// <param name="sessionType">The session type.</param>
		/// <returns>
		/// <see langword="true"/> if a session of the type is contained; otherwise, <see langword="false"/>.
		/// </returns>
		bool Contains(IIntelliPromptSessionType sessionType);

		/// <summary>
		/// Returns the index of the first session of the specified type.
		/// </summary>
		/// <param name="sessionType">The session type.</param>
		/// <returns>The index of the session.</returns>
		int IndexOf(IIntelliPromptSessionType sessionType);

		/// <summary>
		/// Returns the session of the specified type.
		/// </summary>
		/// <param name="sessionType">The session type.</param>
		/// <returns>The session of the specified type.</returns>
		[SuppressMessage("Microsoft.Design", "CA1043:UseIntegralOrStringArgumentForIndexers")]
		IIntelliPromptSession this[IIntelliPromptSessionType sessionType] { get; }

	}

}
