using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Searching;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	/// <summary>
	/// Finds the next match of a search from a start offset within a scope of a snapshot, wrapping around the
	/// scope, for the searcher of an <see cref="IEditorView"/>.
	/// </summary>
	internal static class SearchNavigator {

		/// <summary>
		/// Returns the next match after (or, when searching up, before) the start offset in the scope, wrapping
		/// around the scope's other end when there is none on that side.
		/// </summary>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> to search.</param>
		/// <param name="options">The <see cref="ISearchOptions"/>; <see cref="ISearchOptions.SearchUp"/> gives the direction.</param>
		/// <param name="scope">The <see cref="TextRange"/> to search.</param>
		/// <param name="startOffset">The offset the search starts from.</param>
		/// <param name="excludedRange">A range whose exact match is skipped, such as the selection when it holds the last match; or <see cref="TextRange.Deleted"/>.</param>
		/// <returns>The <see cref="ISearchResult"/> found; otherwise, <c>null</c>.</returns>
		public static ISearchResult FindNext(ITextSnapshot snapshot, ISearchOptions options, TextRange scope, int startOffset, TextRange excludedRange) {
			if (snapshot == null)
				throw new ArgumentNullException("snapshot");
			if (options == null)
				throw new ArgumentNullException("options");

			// Every match in the scope is listed, then the nearest one on the search side is taken
			ISearchOptions allOptions = (ISearchOptions)options.Clone();
			allOptions.MaximumResultCount = 0;
			IList<ISearchResult> results = snapshot.FindAll(allOptions, new TextSnapshotRange(snapshot, scope.NormalizedTextRange)).Results;
			if (results.Count == 0)
				return null;

			if (!options.SearchUp) {
				foreach (ISearchResult result in results) {
					TextRange textRange = result.FindSnapshotRange.TextRange;
					if ((textRange.StartOffset >= startOffset) && (textRange != excludedRange))
						return result;
				}
				// Wrap to the first match of the scope
				return (results[0].FindSnapshotRange.TextRange != excludedRange) || (results.Count == 1) ? results[0] : results[1];
			}
			else {
				for (int index = results.Count - 1; index >= 0; index--) {
					TextRange textRange = results[index].FindSnapshotRange.TextRange;
					if ((textRange.EndOffset <= startOffset) && (textRange != excludedRange))
						return results[index];
				}
				// Wrap to the last match of the scope
				int last = results.Count - 1;
				return (results[last].FindSnapshotRange.TextRange != excludedRange) || (results.Count == 1) ? results[last] : results[last - 1];
			}
		}

	}
}
