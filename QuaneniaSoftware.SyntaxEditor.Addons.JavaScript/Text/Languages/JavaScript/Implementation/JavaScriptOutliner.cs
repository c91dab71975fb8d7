using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation {
	/// <summary>
	/// Represents an outliner that folds the function bodies of JavaScript parse data.
	/// </summary>
	public class JavaScriptOutliner : IOutliner {

		/// <summary>
		/// Returns an <see cref="IOutliningSource"/> holding the outlining nodes of the specified snapshot.
		/// </summary>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> to examine.</param>
		/// <returns>The <see cref="IOutliningSource"/>, or <see langword="null"/> when no parse data is available.</returns>
		public IOutliningSource GetOutliningSource(ITextSnapshot snapshot) {
			if (snapshot != null) {
				ICodeDocument document = snapshot.Document as ICodeDocument;
				if (document != null) {
					IJavaScriptParseData parseData = document.ParseData as IJavaScriptParseData;
					if (parseData != null) {
						// Nodes are built against the parsed snapshot, then translated to the requested one
						JavaScriptOutliningSource result = new JavaScriptOutliningSource(parseData.Snapshot);
						result.AddNodesFromParseData(parseData);
						result.TranslateTo(snapshot);
						return result;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Gets the trigger that updates the outlining: new parse data.
		/// </summary>
		public AutomaticOutliningUpdateTrigger UpdateTrigger {
			get {
				return AutomaticOutliningUpdateTrigger.ParseDataChanged;
			}
		}
	}
}
