namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides the options a view formats its lines with.
	/// </summary>
	public interface ITextViewLineFormattingOptions {

		/// <summary>
		/// Gets whether whitespace is drawn visibly.
		/// </summary>
		bool IsWhitespaceVisible { get; }

		/// <summary>
		/// Gets how lines wrap.
		/// </summary>
		WordWrapMode WordWrapMode { get; }

	}

}
