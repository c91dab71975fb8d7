namespace QuaneniaSoftware.Text.LanguageSerialization {

	/// <summary>
	/// Represents the default look of a <see cref="ClassificationType"/>: colours written as <c>#RRGGBB</c> or <c>#AARRGGBB</c>, weight and slant.
	/// </summary>
	public class HighlightingStyle {

		/// <summary>
		/// Gets or sets the background colour; empty for none.
		/// </summary>
		/// <value>The background colour.</value>
		public string Background { get; set; }

		/// <summary>
		/// Gets or sets the foreground colour; empty for the default.
		/// </summary>
		/// <value>The foreground colour.</value>
		public string Foreground { get; set; }

		/// <summary>
		/// Gets or sets whether the text is bold.
		/// </summary>
		/// <value><c>true</c> for bold text.</value>
		public bool IsBold { get; set; }

		/// <summary>
		/// Gets or sets whether the text is italic.
		/// </summary>
		/// <value><c>true</c> for italic text.</value>
		public bool IsItalic { get; set; }

		/// <summary>
		/// Returns a copy of the style.
		/// </summary>
		/// <returns>The copy.</returns>
		public HighlightingStyle Clone() {
			return (HighlightingStyle)this.MemberwiseClone();
		}

	}

}
