namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {

	using System;
	using System.Collections;

	///////////////////////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Matches completion items by comparing the start after trimming the end of the text.
	/// </summary>
	internal class StartsWithFragmentCompletionItemMatcher : CompletionItemMatcherBase {

		#region CompletionItemMatcherBase Members

		/// <summary>
		/// Gets a unique key that identifies the matcher.
		/// </summary>
		/// <value>A unique key that identies the matcher.</value>
		public override String Key {
			get {
				return "StartsWithFragment";
			}
		}

		/// <summary>
		/// Attempts to match a completion item within an enumeration against the specified text.
		/// </summary>
		/// <param name="session">The <see cref="ICompletionSession"/> that the match results are for.</param>
		/// <param name="items">An <see cref="IEnumerable"/> of <see cref="ICompletionItem"/> instances to match.</param>
		/// <param name="text">The text to find a <see cref="ICompletionItem"/> for.</param>
		/// <param name="uniqueFullMatchOnly">Whether the match will accept only a unique match that matches the specified text completely.</param>
		/// <returns>An object representing the results of a completion item match; or null if a match wasn't found.</returns>
		public override CompletionSelection Match(ICompletionSession session, IEnumerable items, String text, Boolean uniqueFullMatchOnly) {
			// Don't process unique-only - it doesn't make sense here
			if (uniqueFullMatchOnly)
				return null;

			if (session == null)
				throw new ArgumentNullException("session");
			if (items == null)
				throw new ArgumentNullException("items");
			if (text == null)
				throw new ArgumentNullException("text");

			Boolean targetsDisplayText = ((session.MatchOptions & CompletionMatchOptions.TargetsDisplayText) == CompletionMatchOptions.TargetsDisplayText);

			Int32 textLength = text.Length;
			ICompletionItem selectedItem = null;

			// Each pass drops one trailing character before searching, so the full text is never
			// tried. For "Conx" the passes try "Con", "Co", then "C". Text of length 0 or 1 skips
			// the loop and returns null.
			while (textLength > 1) {
				text = text.Substring(0, text.Length - 1);
				textLength = text.Length;

				foreach (ICompletionItem completionItem in items) {
					String itemText = ((targetsDisplayText) ? completionItem.Text : (completionItem.AutoCompletePreText ?? completionItem.Text)) ?? String.Empty;
					// An item shorter than the prefix compares unequal, so it can't match.
					if (String.Compare(text, 0, itemText, 0, textLength, StringComparison.OrdinalIgnoreCase) == 0) {
						// The first item in order wins for the longest prefix that matches
						// anything.
						selectedItem = completionItem;
						break;
					}
				}

				if (selectedItem != null)
					break;
			}

			if (selectedItem == null)
				return null;

			// The result is always Partial, because only a shortened form of the text matched.
			return new CompletionSelection(selectedItem, CompletionSelectionState.Partial);
		}

		#endregion

	}

}
