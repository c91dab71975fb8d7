namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {

	using System;
	using System.Collections;
	using System.Diagnostics.CodeAnalysis;
	using System.Text.RegularExpressions;

	///////////////////////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Matches completion items by comparing the start after trimming the beginning of the text.
	/// </summary>
	internal class StartsWithCompletionItemMatcher : RegexCompletionItemMatcherBase {

		/// <summary>
		/// This is the case-sensitive twin of lastRegex. It is rebuilt whenever the text it was
		/// built from changes.
		/// </summary>
		private Regex lastCaseSensitiveRegex;

		/// <summary>
		/// The text that lastCaseSensitiveRegex was built from.
		/// </summary>
		private String lastCaseSensitiveText;

		/// <summary>
		/// Initializes and returns a regex that matches the start of the specified text.
		/// </summary>
		/// <param name="text">The text for which the regex is created.</param>
		/// <param name="ignoreCase">Whether to ignore case.</param>
		/// <returns>A regex based on the specified text.</returns>
		private static Regex GetRegex(String text, Boolean ignoreCase) {
			// Regex.Escape makes the typed text match literally, and ^ anchors it to the start.
			// For example, "a.b" matches "a.bc" but not "axb".
			String s = "^(" + Regex.Escape(text) + ")";
			return new Regex(s, (ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None) | RegexOptions.Singleline);
		}

		/// <summary>
		/// Initializes and returns a Regex.
		/// </summary>
		/// <param name="text">The text to match used to create the regex.</param>
		/// <returns>A Regex based on the specified text.</returns>
		protected override Regex GetRegex(String text) {
			// The base regex ignores case. Exact-case checks use lastCaseSensitiveRegex.
			return GetRegex(text, true);
		}

		#region CompletionItemMatcherBase Members

		/// <summary>
		/// Gets a unique key that identifies the matcher.
		/// </summary>
		/// <value>A unique key that identies the matcher.</value>
		public override String Key {
			get {
				return "StartsWith";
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
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public override CompletionSelection Match(ICompletionSession session, IEnumerable items, String text, Boolean uniqueFullMatchOnly) {
			if (session == null)
				throw new ArgumentNullException("session");
			if (items == null)
				throw new ArgumentNullException("items");
			if (text == null)
				throw new ArgumentNullException("text");

			CompletionMatchOptions completionMatchOptions = session.MatchOptions;
			// Matching is case-sensitive unless the IsCaseInsensitive flag is set.
			Boolean isCaseSensitive = ((CompletionMatchOptions.IsCaseInsensitive & completionMatchOptions) == CompletionMatchOptions.None);
			Boolean targetsDisplayText = ((completionMatchOptions & CompletionMatchOptions.TargetsDisplayText) == CompletionMatchOptions.TargetsDisplayText);
			Boolean requiresExact = ((completionMatchOptions & CompletionMatchOptions.RequiresExact) == CompletionMatchOptions.RequiresExact);

			ICompletionItem selectedItem = null;
			Boolean foundTwo = false;

			// Build this object's regex if needed
			if (text != this.lastText) {
				this.lastText = text;
				this.lastRegex = this.GetRegex(text);
			}
			if (text != this.lastCaseSensitiveText) {
				// Both regexes are cached per text, so repeated calls with the same typed text
				// don't rebuild them.
				this.lastCaseSensitiveText = text;
				this.lastCaseSensitiveRegex = GetRegex(text, false);
			}
			Regex regex = this.lastRegex;

			// Save time if we don't have a regex to match with
			if ((regex == null) || (lastCaseSensitiveRegex == null))
				return null;
			
			foreach (ICompletionItem completionItem in items) {
				// Null item text becomes empty, which matches only empty typed text.
				String itemText = ((targetsDisplayText) ? completionItem.Text : (completionItem.AutoCompletePreText ?? completionItem.Text)) ?? String.Empty;

				if (regex.IsMatch(itemText)) {
					// In unique-only mode without RequiresExact, a second matching item proves the
					// match isn't unique. The result then drops to Partial on the item chosen so
					// far.
					if (foundTwo)
						return new CompletionSelection(selectedItem, CompletionSelectionState.Partial);
					if (selectedItem == null) {
						selectedItem = completionItem;
						foundTwo = ((uniqueFullMatchOnly) && (!requiresExact));
					}
					// Case-insensitive matching takes the first match in item order, unless
					// uniqueness still has to be checked.
					if ((!isCaseSensitive) && (!foundTwo))
						break;

					// Case-sensitive matching keeps looking for an exact-case prefix. For typed
					// "Ab" with items "abc" then "Abd", "Abd" is chosen. If no item matches
					// exactly, the first case-insensitive match stays selected.
					if (this.lastCaseSensitiveRegex.IsMatch(itemText)) {
						selectedItem = completionItem;
						// With RequiresExact, an ordinal whole-text match returns Full at once.
						if ((requiresExact) && (text.Equals(itemText, StringComparison.Ordinal)))
							return new CompletionSelection(selectedItem, CompletionSelectionState.Full);

						// Short-circuit the match - it can't get any better than this
						if (!foundTwo)
							break;
					}
				}
			}

			if (selectedItem == null)
				return null;

			// The last check is to make sure the text matches the whole item text
			CompletionSelectionState selectionState = CompletionSelectionState.Full;
			if (requiresExact) {
				String itemText = ((targetsDisplayText) ? selectedItem.Text : (selectedItem.AutoCompletePreText ?? selectedItem.Text)) ?? String.Empty;
				// This final check ignores case, so typed "abc" against item "ABC" stays Full. A
				// longer item such as "abcd" gives Partial.
				if (!text.Equals(itemText, StringComparison.OrdinalIgnoreCase))
					selectionState = CompletionSelectionState.Partial;
			}

			return new CompletionSelection(selectedItem, selectionState);
		}

		#endregion

	}

}
