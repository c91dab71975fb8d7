// Stand-in for the maker's WPF syntax-editor highlighting style (QuaneniaSoftware.Windows.Controls.SyntaxEditor.Highlighting.IHighlightingStyle),
// which no registry serves.
namespace QuaneniaSoftware.Windows.Controls.SyntaxEditor.Highlighting {
	/// <summary>
	/// How text of a classification type is drawn.
	/// </summary>
	public interface IHighlightingStyle {}
}
