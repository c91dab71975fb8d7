namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Scrolls a view.
	/// </summary>
	public interface IEditorViewScroller {

		/// <summary>
		/// Scrolls the view so that the caret is visible.
		/// </summary>
		void ScrollToCaret();

		/// <summary>
		/// Scrolls the view vertically by a number of view lines.
		/// </summary>
		/// <param name="lineDelta">The number of view lines; negative scrolls up.</param>
		void ScrollVerticallyByLine(int lineDelta);

	}

}
