namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.Implementation {

	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives;

	///////////////////////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// A factory that creates the default set of <see cref="IEditorViewMargin"/> instances for an <see cref="EditorView"/>.
	/// </summary>
	public class DefaultEditorViewMarginFactory : IEditorViewMarginFactory {

		#region IEditorViewMarginFactory Members

		/// <summary>
		/// Creates <see cref="IEditorViewMargin"/> instances for a specific <see cref="IEditorView"/> instance.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> being created.</param>
		/// <returns>An <see cref="IEditorViewMarginCollection"/> representing the individual margins created.</returns>
		public virtual IEditorViewMarginCollection CreateMargins(IEditorView view) {
			// Each call builds new margins bound to the given view. Margins are added in this
			// order, which GetMarginsWithPlacement follows when it enumerates the collection. The
			// method is virtual, so a subclass can return a different set.
			IEditorViewMarginCollection result = new EditorViewMarginCollection();
			result.Add(new EditorSelectionMargin(view));
			result.Add(new EditorLineNumberMargin(view));
			result.Add(new EditorIndicatorMargin(view));
			result.Add(new EditorOutliningMargin(view));
			result.Add(new EditorWordWrapGlyphMargin(view));
			return result;
		}

		#endregion

	}

}
