using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Utility;
using System.Collections;
using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Represents an object that matches typed text against completion items.
	/// </summary>
	public interface ICompletionItemMatcher : IKeyedObject {

		/// <summary>
		/// Returns the text ranges of an item that should be highlighted for the specified text.
		/// </summary>
		/// <param name="session">The session.</param>
		/// <param name="item">The item.</param>
		/// <param name="text">The text to match.</param>
		/// <returns>The text ranges to highlight.</returns>
		IEnumerable<TextRange> GetHighlightedTextRanges(ICompletionSession session, ICompletionItem item, string text);

		/// <summary>
		/// Matches the specified text against the items.
		/// </summary>
		/// <param name="session">The session.</param>
		/// <param name="items">The items to search.</param>
		/// <param name="text">The text to match.</param>
		/// <param name="uniqueFullMatchOnly">Whether only a unique full match is accepted.</param>
		/// <returns>The resulting <see cref="CompletionSelection"/>.</returns>
		CompletionSelection Match(ICompletionSession session, IEnumerable items, string text, bool uniqueFullMatchOnly);

	}

}
