using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides a view line of an <see cref="IEditorView"/>.
	/// </summary>
	public interface IEditorViewLine : ITextViewLine {

		/// <summary>
		/// Returns whether a character index lies in virtual space past the end of the line.
		/// </summary>
		/// <param name="characterIndex">The zero-based character index.</param>
		/// <param name="lineTerminatorsAreVirtual">Whether the line terminator counts as virtual.</param>
		/// <returns><c>true</c> if the character is virtual; otherwise, <c>false</c>.</returns>
		bool IsVirtualCharacter(int characterIndex, bool lineTerminatorsAreVirtual);

		/// <summary>
		/// Gets whether the line lies in virtual space past the end of the document.
		/// </summary>
		bool IsVirtualLine { get; }

		/// <summary>
		/// Returns the character index at a horizontal location.
		/// </summary>
		/// <param name="x">The horizontal location in the text area.</param>
		/// <param name="algorithm">How the location is resolved.</param>
		/// <returns>The zero-based character index.</returns>
		int LocationToCharacterIndex(double x, LocationToPositionAlgorithm algorithm);

		/// <summary>
		/// Returns the offset at a horizontal location.
		/// </summary>
		/// <param name="x">The horizontal location in the text area.</param>
		/// <param name="algorithm">How the location is resolved.</param>
		/// <returns>The offset.</returns>
		int LocationToOffset(double x, LocationToPositionAlgorithm algorithm);

		/// <summary>
		/// Returns the position at a horizontal location.
		/// </summary>
		/// <param name="x">The horizontal location in the text area.</param>
		/// <param name="algorithm">How the location is resolved.</param>
		/// <returns>The <see cref="TextPosition"/>.</returns>
		TextPosition LocationToPosition(double x, LocationToPositionAlgorithm algorithm);

		/// <summary>
		/// Returns the position at a horizontal location.
		/// </summary>
		/// <param name="x">The horizontal location in the text area.</param>
		/// <param name="algorithm">How the location is resolved.</param>
		/// <param name="forceVirtualSpace">Whether a location past the line end yields a virtual position.</param>
		/// <returns>The <see cref="TextPosition"/>.</returns>
		TextPosition LocationToPosition(double x, LocationToPositionAlgorithm algorithm, bool forceVirtualSpace);

		/// <summary>
		/// Gets the next view line, or <c>null</c> when there is none.
		/// </summary>
		IEditorViewLine NextLine { get; }

		/// <summary>
		/// Gets the previous view line, or <c>null</c> when there is none.
		/// </summary>
		IEditorViewLine PreviousLine { get; }

		/// <summary>
		/// Gets or sets the indent of the line, in tab stops.
		/// </summary>
		int TabStopLevel { get; set; }

		/// <summary>
		/// Gets the view that owns the line.
		/// </summary>
		IEditorView View { get; }

	}

}
