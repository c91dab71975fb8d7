using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting {

	/// <summary>
	/// Provides the look of text of a classification type; unset values fall back to the base style.
	/// </summary>
	public interface IHighlightingStyle {

		/// <summary>
		/// Gets or sets the background brush.
		/// </summary>
		Brush Background { get; set; }

		/// <summary>
		/// Gets or sets whether the background also fills the virtual space past the line end.
		/// </summary>
		bool? BackgroundSpansVirtualSpace { get; set; }

		/// <summary>
		/// Gets or sets whether the text is bold.
		/// </summary>
		bool? Bold { get; set; }

		/// <summary>
		/// Gets or sets the border brush.
		/// </summary>
		Brush BorderBrush { get; set; }

		/// <summary>
		/// Gets or sets the corner style of the border.
		/// </summary>
		HighlightingStyleBorderCornerStyle BorderCornerStyle { get; set; }

		/// <summary>
		/// Gets or sets the line style of the border.
		/// </summary>
		HighlightingStyleLineStyle BorderStyle { get; set; }

		/// <summary>
		/// Gets or sets the font family name, or <c>null</c> for the editor's font.
		/// </summary>
		string FontFamilyName { get; set; }

		/// <summary>
		/// Gets or sets the font size, or zero for the editor's font size.
		/// </summary>
		double FontSize { get; set; }

		/// <summary>
		/// Gets or sets the foreground brush.
		/// </summary>
		Brush Foreground { get; set; }

		/// <summary>
		/// Gets whether no formatting is set.
		/// </summary>
		bool HasDefaultFormatting { get; }

		/// <summary>
		/// Gets whether the style changes the font.
		/// </summary>
		bool HasFontChange { get; }

		/// <summary>
		/// Gets or sets whether the background may be edited in a style editor.
		/// </summary>
		bool IsBackgroundEditable { get; set; }

		/// <summary>
		/// Gets or sets whether boldness may be edited in a style editor.
		/// </summary>
		bool IsBoldEditable { get; set; }

		/// <summary>
		/// Gets or sets whether the border may be edited in a style editor.
		/// </summary>
		bool IsBorderEditable { get; set; }

		/// <summary>
		/// Gets or sets whether the foreground may be edited in a style editor.
		/// </summary>
		bool IsForegroundEditable { get; set; }

		/// <summary>
		/// Gets or sets whether italics may be edited in a style editor.
		/// </summary>
		bool IsItalicEditable { get; set; }

		/// <summary>
		/// Gets or sets whether the text is italic.
		/// </summary>
		bool? Italic { get; set; }

		/// <summary>
		/// Gets or sets custom data.
		/// </summary>
		object Tag { get; set; }

	}

}
