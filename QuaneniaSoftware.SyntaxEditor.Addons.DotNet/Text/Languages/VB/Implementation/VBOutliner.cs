using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining;

namespace QuaneniaSoftware.Text.Languages.VB.Implementation {
	/// <summary>
	/// Represents an <see cref="IOutliner"/> for the Visual Basic language.
	/// </summary>
	public class VBOutliner : IOutliner {

		/// <summary>
		/// Returns a new <see cref="IOutliningSource"/> for the specified <see cref="ITextSnapshot"/> content of a <see cref="ICodeDocument"/>.
		/// </summary>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> to generate an <see cref="IOutliningSource"/> for.</param>
		/// <returns>
		/// An <see cref="IOutliningSource"/> for the specified <see cref="ITextSnapshot"/> content of a <see cref="ICodeDocument"/>.
		/// </returns>
		public IOutliningSource GetOutliningSource(ITextSnapshot snapshot) {
			// A null snapshot, a document that is not an ICodeDocument, or parse data that is not
			// .NET parse data all yield no outlining source.
			if (snapshot != null) {
				ICodeDocument codeDocument = snapshot.Document as ICodeDocument;
				if (codeDocument != null) {
					IDotNetParseData parseData = codeDocument.ParseData as IDotNetParseData;
					if (parseData != null) {
						// Nodes are collected against the snapshot that was parsed, then moved to
						// the requested snapshot, because the text may have changed since the
						// parse.
						VBOutliningSource source = new VBOutliningSource(parseData.Snapshot);
						source.AddNodesFromParseData(parseData);
						source.TranslateTo(snapshot);
						return source;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Gets the <see cref="AutomaticOutliningUpdateTrigger"/> that signifies the update scheme for the outlining source.
		/// </summary>
		public AutomaticOutliningUpdateTrigger UpdateTrigger { get { return AutomaticOutliningUpdateTrigger.ParseDataChanged; } }

	}

}
