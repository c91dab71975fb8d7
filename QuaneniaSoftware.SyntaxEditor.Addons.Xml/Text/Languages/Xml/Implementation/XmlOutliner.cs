using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining.Implementation;

namespace QuaneniaSoftware.Text.Languages.Xml.Implementation {
	/// <summary>
	/// Provides outlining support for XML.
	/// </summary>
	public class XmlOutliner : IOutliner {
		
		/// <summary>
		/// Gets the outlining source of the specified snapshot.
		/// </summary>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> to process.</param>
		/// <returns>An <see cref="IOutliningSource"/> or <see langword="null"/>.</returns>
		public IOutliningSource GetOutliningSource(ITextSnapshot snapshot) {
			if (snapshot != null) {
				var codeDocument = snapshot.Document as ICodeDocument;
				if (codeDocument != null) {
					var xmlParseData = codeDocument.ParseData as IXmlParseData;
					if (xmlParseData != null) {
						var source = new XmlOutliningSource(xmlParseData);
						// The source is built from the parse-time snapshot, so its ranges are
						// moved to the requested snapshot before use.
						source.TranslateTo(snapshot);

						return source;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Gets the automatic outlining update trigger.
		/// </summary>
		public AutomaticOutliningUpdateTrigger UpdateTrigger {
			// Outlining is rebuilt whenever new parse data arrives, since regions come only from
			// the parse tree.
			get { return AutomaticOutliningUpdateTrigger.ParseDataChanged; }
		}
	}
}
