using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation {
	/// <summary>
	/// Represents a completion provider for JavaScript: it lists the keywords and the names the document uses.
	/// </summary>
	public class JavaScriptCompletionProvider : CompletionProviderBase {

		private static readonly string[] keywords = new string[] {
			"break", "case", "catch", "continue", "debugger", "default", "delete", "do", "else", "false", "finally", "for",
			"function", "if", "in", "instanceof", "new", "null", "return", "switch", "this", "throw", "true", "try", "typeof",
			"var", "void", "while", "with"
		};

		/// <summary>
		/// Initializes a new instance of the <see cref="JavaScriptCompletionProvider"/> class.
		/// </summary>
		public JavaScriptCompletionProvider() : base("JavaScript") {
		}

		/// <summary>
		/// Requests that an <see cref="ICompletionSession"/> be opened for the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> that will host the session.</param>
		/// <param name="canCommitWithoutPopup">Whether the session can immediately commit if a single match is made when the session is opened.</param>
		/// <returns><see langword="true"/> if a session was opened; otherwise, <see langword="false"/>.</returns>
		public override bool RequestSession(IEditorView view, bool canCommitWithoutPopup) {
			if (view == null)
				return false;

			CompletionSession session = new CompletionSession();
			session.CanCommitWithoutPopup = canCommitWithoutPopup;

			// Keywords
			CommonImageSourceProvider keywordImageSourceProvider = new CommonImageSourceProvider(CommonImage.Keyword);
			foreach (string keyword in keywords)
				session.Items.Add(new CompletionItem(keyword, keywordImageSourceProvider, null, keyword, null));

			// The names used in the document, from the symbol table of the last parse
			ICodeDocument document = (view.CurrentSnapshot != null ? view.CurrentSnapshot.Document as ICodeDocument : null);
			IJavaScriptParseData parseData = (document != null ? document.ParseData as IJavaScriptParseData : null);
			if ((parseData != null) && (parseData.SymbolTable != null)) {
				CommonImageSourceProvider symbolImageSourceProvider = new CommonImageSourceProvider(CommonImage.FieldPublic);
				foreach (IJavaScriptSymbol symbol in parseData.SymbolTable.Symbols) {
					if (System.Array.IndexOf(keywords, symbol.Name) == -1)
						session.Items.Add(new CompletionItem(symbol.Name, symbolImageSourceProvider, null, symbol.Name, null));
				}
			}

			session.SortItems();
			session.Open(view);
			return true;
		}
	}
}
