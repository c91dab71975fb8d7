namespace QuaneniaSoftware.Text.Searching {

	using System;
	using System.Collections.Generic;
	using System.Text.RegularExpressions;
	using QuaneniaSoftware.Text.RegularExpressions;
	using QuaneniaSoftware.Text.Searching.Implementation;

	/// <summary>
	/// Provides the searching of a snapshot's text.
	/// </summary>
	public static class TextSnapshotSearchExtensions {

		/// <summary>
		/// Returns the regular expression that the options describe.
		/// </summary>
		/// <exception cref="InvalidRegexPatternException">The pattern is not a valid regular expression.</exception>
		private static Regex CreateRegex(ISearchOptions options) {
			ISearchPatternProvider provider = options.PatternProvider ?? SearchPatternProviders.Normal;
			string pattern = provider.GetFindPattern(options.FindText);
			if (options.MatchWholeWord)
				pattern = @"(?<!\w)(?:" + pattern + @")(?!\w)";

			RegexOptions regexOptions = RegexOptions.Multiline | RegexOptions.CultureInvariant;
			if ((!options.MatchCase) && (!provider.RequiresCaseSensitivity))
				regexOptions |= RegexOptions.IgnoreCase;

			try {
				return new Regex(pattern, regexOptions);
			}
			catch (ArgumentException ex) {
				throw new InvalidRegexPatternException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Finds all matches of the options' find text in a range of the snapshot, up to the options' maximum result count.
		/// </summary>
		/// <param name="snapshot">The snapshot.</param>
		/// <param name="options">The search options.</param>
		/// <param name="snapshotRange">The range to search, which is translated to <paramref name="snapshot"/>.</param>
		/// <returns>The matches, in document order, each with its replacement text when the options have a replace text.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="snapshot"/> or <paramref name="options"/> is <c>null</c>.</exception>
		/// <exception cref="InvalidRegexPatternException">The pattern is not a valid regular expression.</exception>
		public static ISearchResultSet FindAll(this ITextSnapshot snapshot, ISearchOptions options, TextSnapshotRange snapshotRange) {
			return new SearchResultSet(SearchOperationType.FindAll, options, Find(snapshot, options, snapshotRange));
		}

		/// <summary>
		/// Returns the matches of the options' find text in a range of the snapshot.
		/// </summary>
		private static List<ISearchResult> Find(ITextSnapshot snapshot, ISearchOptions options, TextSnapshotRange snapshotRange) {
			if (snapshot == null)
				throw new ArgumentNullException("snapshot");
			if (options == null)
				throw new ArgumentNullException("options");

			List<ISearchResult> results = new List<ISearchResult>();
			if (String.IsNullOrEmpty(options.FindText))
				return results;

			TextRange textRange = (snapshotRange.IsDeleted ? snapshot.TextRange : snapshotRange.TranslateTo(snapshot).TextRange.NormalizedTextRange);
			Regex regex = CreateRegex(options);
			string replacePattern = null;
			if (options.ReplaceText != null)
				replacePattern = (options.PatternProvider ?? SearchPatternProviders.Normal).GetReplacePattern(options.ReplaceText);

			string text = snapshot.Text;
			// The whole text is matched from the range's start, so that word edges and line starts see the text around the range
			Match match = regex.Match(text, textRange.StartOffset);
			while ((match.Success) && (match.Index + match.Length <= textRange.EndOffset)) {
				string replaceText = (replacePattern != null ? match.Result(replacePattern) : null);
				results.Add(new SearchResult(new TextSnapshotRange(snapshot, match.Index, match.Index + match.Length), replaceText));
				if ((options.MaximumResultCount > 0) && (results.Count >= options.MaximumResultCount))
					break;
				match = match.NextMatch();
			}
			return results;
		}

		/// <summary>
		/// Replaces all matches of the options' find text in a range of the snapshot with the options' replace text,
		/// in one change of the snapshot's document.
		/// </summary>
		/// <param name="snapshot">The snapshot, which must be the current snapshot of its document.</param>
		/// <param name="options">The search options.</param>
		/// <param name="snapshotRange">The range to search, which is translated to <paramref name="snapshot"/>.</param>
		/// <returns>The matches that were replaced, with their ranges in <paramref name="snapshot"/>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="snapshot"/> or <paramref name="options"/> is <c>null</c>.</exception>
		/// <exception cref="InvalidRegexPatternException">The pattern is not a valid regular expression.</exception>
		public static ISearchResultSet ReplaceAll(this ITextSnapshot snapshot, ISearchOptions options, TextSnapshotRange snapshotRange) {
			if (options == null)
				throw new ArgumentNullException("options");

			ISearchOptions replaceOptions = (ISearchOptions)options.Clone();
			if (replaceOptions.ReplaceText == null)
				replaceOptions.ReplaceText = string.Empty;
			List<ISearchResult> results = Find(snapshot, replaceOptions, snapshotRange);

			if (results.Count > 0) {
				ITextChange change = snapshot.CreateTextChange(TextChangeTypes.Custom, null);
				// Each operation's offset is in the text as changed by the ones before it, so the last match goes first
				for (int index = results.Count - 1; index >= 0; index--)
					change.ReplaceText(results[index].FindSnapshotRange.TextRange, results[index].ReplaceText);
				change.Apply();
			}
			return new SearchResultSet(SearchOperationType.ReplaceAll, options, results);
		}
	}
}
