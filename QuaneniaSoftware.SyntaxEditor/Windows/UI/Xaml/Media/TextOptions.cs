namespace Windows.UI.Xaml.Media {
	using Windows.UI.Xaml;

	/// <summary>
	/// Provides functionality for the SyntaxEditor to work correctly with Display and Ideal rendering modes.
	/// </summary>
	internal static class TextOptions {

		/// <summary>
		/// Gets the <see cref="TextFormattingMode" /> value in use on the specified element.
		/// </summary>
		/// <param name="element">The element on which to retrieve the <see cref="TextFormattingMode" /> value.</param>
		/// <returns>The <see cref="TextFormattingMode" /> in use on the specified element.</returns>
		public static TextFormattingMode GetTextFormattingMode(FrameworkElement element)
		{
			// Display is always reported, and SetTextFormattingMode stores nothing. So the mode
			// passed to a span's constructor doesn't reach its measure blocks.
			return TextFormattingMode.Display;
		}

		/// <summary>
		/// Sets the <see cref="TextFormattingMode" />.
		/// </summary>
		/// <param name="element">The element on which to set the <see cref="TextFormattingMode" />.</param>
		/// <param name="value">The value to set.</param>
		public static void SetTextFormattingMode(FrameworkElement element, TextFormattingMode value) {

		}
	}
}
