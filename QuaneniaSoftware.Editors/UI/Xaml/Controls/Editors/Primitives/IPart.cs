namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	using System.Globalization;

	/// <summary>
	/// Represents one segment of the text of a part-based edit box, such as a number, a name or a separator.
	/// </summary>
	public interface IPart {

		/// <summary>
		/// Gets a value indicating whether the part is editable through user input.
		/// </summary>
		/// <value>
		/// <c>true</c> if the part is editable through user input; otherwise, <c>false</c>.
		/// </value>
		bool IsEditable { get; }

		/// <summary>
		/// Gets a value indicating whether the part is fixed text that separates other parts.
		/// </summary>
		/// <value>
		/// <c>true</c> if the part is fixed text; otherwise, <c>false</c>.
		/// </value>
		bool IsLiteral { get; }

		/// <summary>
		/// Gets or sets the length of the text the part took when the text was last parsed.
		/// </summary>
		/// <value>
		/// The length of the text the part took.
		/// </value>
		int Length { get; set; }

		/// <summary>
		/// Gets or sets the offset within the text at which the part starts.
		/// </summary>
		/// <value>
		/// The offset within the text at which the part starts.
		/// </value>
		int StartOffset { get; set; }

		/// <summary>
		/// Gets or sets the text the part took when the text was last parsed.
		/// </summary>
		/// <value>
		/// The text the part took.
		/// </value>
		string StringValue { get; set; }

		/// <summary>
		/// Tries to parse the specified text with the part.
		/// </summary>
		/// <param name="text">The text to parse.</param>
		/// <param name="startOffset">The offset within the <paramref name="text"/> value to begin parsing.</param>
		/// <param name="culture">The culture information.  May be <see langword="null"/> if the current culture should be used.</param>
		/// <param name="offset">On exit, the position following the parsed text.</param>
		/// <returns><see langword="true"/> if parsing succeeded; otherwise, <see langword="false"/>.</returns>
		bool TryParseText(string text, int startOffset, CultureInfo culture, out int offset);

	}
}
