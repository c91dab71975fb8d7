using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Implementation {

	/// <summary>
	/// Compares navigable symbols by the text their content providers show, so the drop-downs list them alphabetically.
	/// </summary>
	internal class NavigableSymbolContentProviderComparer : IComparer<INavigableSymbol> {

		/// <summary>
		/// Returns the text a content provider shows: the HTML snippet without its markup, or the plain text.
		/// </summary>
		/// <param name="symbol">The symbol.</param>
		/// <returns>The text shown for the symbol.</returns>
		private static string GetText(INavigableSymbol symbol) {
			IContentProvider contentProvider = (symbol != null ? symbol.ContentProvider : null);
			HtmlContentProvider htmlContentProvider = contentProvider as HtmlContentProvider;
			if (htmlContentProvider != null)
				return System.Net.WebUtility.HtmlDecode(Regex.Replace(htmlContentProvider.HtmlSnippet ?? string.Empty, "<[^>]*>", string.Empty)).Trim();
			PlainTextContentProvider plainTextContentProvider = contentProvider as PlainTextContentProvider;
			if (plainTextContentProvider != null)
				return plainTextContentProvider.Text ?? string.Empty;
			return string.Empty;
		}

		/// <summary>
		/// Compares two symbols by the text of their content providers.
		/// </summary>
		/// <param name="x">The first symbol.</param>
		/// <param name="y">The second symbol.</param>
		/// <returns>A value less than, equal to or greater than zero as <paramref name="x"/> sorts before, with or after <paramref name="y"/>.</returns>
		public int Compare(INavigableSymbol x, INavigableSymbol y) {
			return string.Compare(GetText(x), GetText(y), StringComparison.OrdinalIgnoreCase);
		}

	}

}
