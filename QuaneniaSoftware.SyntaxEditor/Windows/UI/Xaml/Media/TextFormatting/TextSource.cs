namespace Windows.UI.Xaml.Media.TextFormatting {
	using global::System;

	/// <summary>
	/// Provides all text for a <see cref="TextLayout" /> instance.
	/// </summary>
	internal abstract class TextSource {

		/// <summary>
		/// Initializes a new instance of the <see cref="TextSource" /> class.
		/// </summary>
		protected TextSource() {}

		/// <summary>
		/// Gets the text and properties at the specified text source position.
		/// </summary>
		/// <param name="offset">The character offset in the text line at which to retrieve the text.</param>
		/// <returns>The text run object containing the text and text properties.</returns>
		public abstract TextRun GetTextRun(Int32 offset);
	}
}
