using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins {

	/// <summary>
	/// Represents a margin for an editor view.
	/// </summary>
	public interface IEditorViewMargin : ITextViewMargin, IOrderable, IKeyedObject {

		/// <summary>
		/// Gets the margin placement.
		/// </summary>
		/// <value>One of the <see cref="EditorViewMarginPlacement"/> enumeration values.</value>
		EditorViewMarginPlacement Placement { get; }

	}

}
