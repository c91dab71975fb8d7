namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {

	/// <summary>Outliner for the C# language.</summary>
	public class CSharpOutliner : UI.Xaml.Controls.SyntaxEditor.Outlining.IOutliner {

		/// <summary>Gets the outlining source to use for the specified snapshot.</summary>
		/// <param name="snapshot">The text snapshot to use as a data source.</param>
		/// <returns>A <c>NodeBasedOutliningSource</c> instance, or a null reference if a source could not be provided.</returns>
		/// <remarks>The snapshot provided may not be the "current" snapshot.  If not, the snapshot provided will correspond to a point in time in which the source must match the text during that time.  Language implementations can do their own translating of "stale" outlining sources based on their needs.</remarks>
		public UI.Xaml.Controls.SyntaxEditor.Outlining.IOutliningSource GetOutliningSource(ITextSnapshot snapshot) {
			// A null snapshot, a document that is not an ICodeDocument, or parse data that is not
			// .NET parse data all yield null, so no outlining is offered.
			if (snapshot != null) {
				var codeDocument = snapshot.Document as ICodeDocument;
				if (codeDocument != null) {
					var parseData = codeDocument.ParseData as Languages.DotNet.IDotNetParseData;
					if (parseData != null) {
						// The source is built against the snapshot the parse data came from,
						// because the node offsets are only valid for that text.
						var csharpOutliningSource = new CSharpOutliningSource(parseData.Snapshot);
						csharpOutliningSource.AddNodesFromParseData(parseData);
						// Translation happens after all nodes are added, so every node is mapped
						// from the parsed snapshot onto the requested one, which may be newer.
						csharpOutliningSource.TranslateTo(snapshot);
						return csharpOutliningSource;
					}
				}
			}
			return null;
		}
		
		/// <summary>Gets the trigger for automatic outlining.</summary>
		/// <value>The trigger for automatic outlining.</value>
		public UI.Xaml.Controls.SyntaxEditor.Outlining.AutomaticOutliningUpdateTrigger UpdateTrigger {
			get {
				// Outlining is rebuilt when new parse data arrives, since the source is built from it.
				return UI.Xaml.Controls.SyntaxEditor.Outlining.AutomaticOutliningUpdateTrigger.ParseDataChanged;
			}
		}
		
	}

}
