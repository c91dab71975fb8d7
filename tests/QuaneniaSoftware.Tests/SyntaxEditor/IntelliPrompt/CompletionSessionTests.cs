using System.Linq;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.SyntaxEditor.IntelliPrompt {

	public class CompletionSessionTests {

		private static CompletionSession CreateSession(params string[] texts) {
			var session = new CompletionSession();
			foreach (string text in texts)
				session.Items.Add(new CompletionItem(text, null, null, null, null));
			return session;
		}

		/// <summary>
		/// Typed text selects the item it matches, through the session's matchers: by prefix (fully), by acronym,
		/// and when nothing matches the last selection stays but only partly.
		/// </summary>
		[Theory]
		[InlineData("app", "Apple", CompletionSelectionState.Full)]
		[InlineData("TS", "ToString", CompletionSelectionState.Full)]
		[InlineData("zzz", "Apple", CompletionSelectionState.Partial)]
		public void TypedTextSelectsMatchingItem(string typedText, string selectedText, CompletionSelectionState state) {
			var session = CreateSession("Apple", "Application", "Banana", "ToString");
			session.UpdateTypedText("app");

			session.UpdateTypedText(typedText);

			Assert.Equal(selectedText, session.Selection.Item.Text);
			Assert.Equal(state, session.Selection.State);
		}

		/// <summary>
		/// Highlighting the typed text in an item does not keep the prefix matcher from matching that same text, by exact case.
		/// </summary>
		[Fact]
		public void PrefixMatcherMatchesTextAlreadyHighlighted() {
			var session = CreateSession("apple", "Apple", "Banana");
			session.MatchOptions = CompletionMatchOptions.None;
			var matcher = session.ItemMatchers.First(m => m.Key == "StartsWith");

			matcher.GetHighlightedTextRanges(session, session.Items[1], "Ap");
			var selection = matcher.Match(session, session.Items, "Ap", false);

			Assert.NotNull(selection);
			Assert.Equal("Apple", selection.Item.Text);
		}

		/// <summary>
		/// With unmatched items filtered, the list keeps only the items the typed text matches.
		/// </summary>
		[Fact]
		public void FiltersUnmatchedItems() {
			var session = CreateSession("Apple", "Application", "Banana");
			session.CanFilterUnmatchedItems = true;
			session.UpdateTypedText("App");

			var filter = new DynamicCompletionFilter();
			Assert.Equal(new[] { "Apple", "Application" }, session.Items.Where(i => !filter.Filter(session, i)).Select(i => i.Text));
		}

		/// <summary>
		/// Sorting orders the items by the text they insert, ignoring case.
		/// </summary>
		[Fact]
		public void SortsItemsIgnoringCase() {
			var session = CreateSession("beta", "Alpha", "gamma", "Beta2");

			session.SortItems();

			Assert.Equal(new[] { "Alpha", "beta", "Beta2", "gamma" }, session.Items.Select(i => i.Text));
		}

	}

}
