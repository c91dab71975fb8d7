using System;

namespace Windows.UI.Xaml.Media.TextFormatting {

	/// <summary>
	/// A <see cref="TextRun"/> of text characters.
	/// </summary>
	internal class TextCharacters : TextRun {

		/// <summary>
		/// Initializes a new instance of the <c>TextCharacters</c> class.
		/// </summary>
		/// <param name="text">The characters.</param>
		/// <param name="properties">The properties of the run.</param>
		public TextCharacters(String text, TextRunProperties properties) : base((text != null) ? text.Length : 0, properties) {
			this.Text = text ?? String.Empty;
		}

		/// <summary>
		/// Gets the characters.
		/// </summary>
		public String Text { get; private set; }

	}

}
