namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	using System.Globalization;

	/// <summary>
	/// Provides the base implementation of a part that represents a value of type <typeparamref name="T"/>.
	/// </summary>
	/// <typeparam name="T">The type of the value the part represents.</typeparam>
	public abstract class PartBase<T> : IPart {

		/// <summary>
		/// Gets a value indicating whether the part is editable through user input.
		/// </summary>
		/// <value>
		/// <c>true</c> if the part is editable through user input; otherwise, <c>false</c>. The default is <c>true</c>.
		/// </value>
		public virtual bool IsEditable {
			get { return true; }
		}

		/// <summary>
		/// Gets a value indicating whether the part is fixed text that separates other parts.
		/// </summary>
		/// <value>
		/// <c>true</c> if the part is fixed text; otherwise, <c>false</c>. The default is <c>false</c>.
		/// </value>
		public virtual bool IsLiteral {
			get { return false; }
		}

		/// <summary>
		/// Gets or sets the length of the text the part took when the text was last parsed.
		/// </summary>
		/// <value>
		/// The length of the text the part took.
		/// </value>
		public int Length { get; set; }

		/// <summary>
		/// Gets or sets the offset within the text at which the part starts.
		/// </summary>
		/// <value>
		/// The offset within the text at which the part starts.
		/// </value>
		public int StartOffset { get; set; }

		/// <summary>
		/// Gets or sets the text the part took when the text was last parsed.
		/// </summary>
		/// <value>
		/// The text the part took.
		/// </value>
		public string StringValue { get; set; }

		/// <summary>
		/// Tries to parse the specified text with the part.
		/// </summary>
		/// <param name="text">The text to parse.</param>
		/// <param name="startOffset">The offset within the <paramref name="text"/> value to begin parsing.</param>
		/// <param name="culture">The culture information.  May be <see langword="null"/> if the current culture should be used.</param>
		/// <param name="offset">On exit, the position following the parsed text.</param>
		/// <returns><see langword="true"/> if parsing succeeded; otherwise, <see langword="false"/>.</returns>
		public abstract bool TryParseText(string text, int startOffset, CultureInfo culture, out int offset);

	}
}
