namespace Windows.UI.Xaml.Media.TextFormatting {

	/// <summary>
	/// A <see cref="TextRun"/> that ends a line: the line terminator.
	/// </summary>
	internal class TextEndOfLine : TextRun {

		/// <summary>
		/// Initializes a new instance of the <c>TextEndOfLine</c> class.
		/// </summary>
		/// <param name="length">The number of text source characters the line terminator covers.</param>
		/// <param name="properties">The properties of the run.</param>
		public TextEndOfLine(int length, TextRunProperties properties) : base(length, properties) {}

	}

}
