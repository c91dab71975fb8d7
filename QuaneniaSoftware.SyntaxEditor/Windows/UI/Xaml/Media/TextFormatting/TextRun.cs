namespace Windows.UI.Xaml.Media.TextFormatting {

	/// <summary>
	/// A run of characters that a <see cref="TextSource"/> supplies to the <see cref="TextFormatter"/>, with one set of properties.
	/// </summary>
	internal abstract class TextRun {

		/// <summary>
		/// Initializes a new instance of the <c>TextRun</c> class.
		/// </summary>
		/// <param name="length">The number of text source characters the run covers.</param>
		/// <param name="properties">The properties of the run.</param>
		protected TextRun(int length, TextRunProperties properties) {
			this.Length = length;
			this.Properties = properties;
		}

		/// <summary>
		/// Gets the number of text source characters the run covers.
		/// </summary>
		public int Length { get; private set; }

		/// <summary>
		/// Gets the properties of the run.
		/// </summary>
		public TextRunProperties Properties { get; private set; }

	}

}
