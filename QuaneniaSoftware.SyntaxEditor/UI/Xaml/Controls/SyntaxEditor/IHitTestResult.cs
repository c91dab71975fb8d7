using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins;
using Windows.Foundation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides the result of a hit test on a <see cref="SyntaxEditor"/>.
	/// </summary>
	public interface IHitTestResult {

		/// <summary>
		/// Gets the intra-text spacer tag under the point, when <see cref="Type"/> is <see cref="HitTestResultType.ViewTextAreaOverIntraTextSpacer"/>.
		/// </summary>
		TagSnapshotRange<IIntraTextSpacerTag> IntraTextSpacerTag { get; }

		/// <summary>
		/// Gets the point that was tested, relative to the <see cref="SyntaxEditor"/>.
		/// </summary>
		Point Location { get; }

		/// <summary>
		/// Gets the offset of the character nearest to the point, or <c>-1</c> when the point is not over a view line.
		/// </summary>
		int Offset { get; }

		/// <summary>
		/// Gets the position nearest to the point, or <see cref="TextPosition.Empty"/> when the point is not over a view line.
		/// </summary>
		TextPosition Position { get; }

		/// <summary>
		/// Gets the snapshot that <see cref="Offset"/> and <see cref="Position"/> refer to.
		/// </summary>
		ITextSnapshot Snapshot { get; }

		/// <summary>
		/// Gets the part of the control that is under the point.
		/// </summary>
		HitTestResultType Type { get; }

		/// <summary>
		/// Gets the view under the point.
		/// </summary>
		IEditorView View { get; }

		/// <summary>
		/// Gets the view line at the vertical location of the point.
		/// </summary>
		IEditorViewLine ViewLine { get; }

		/// <summary>
		/// Gets the margin under the point, when <see cref="Type"/> is <see cref="HitTestResultType.ViewMargin"/>.
		/// </summary>
		IEditorViewMargin ViewMargin { get; }
	}
}
