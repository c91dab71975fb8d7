namespace Windows.UI.Xaml.Media.TextFormatting {

	/// <summary>
	/// Marks a <see cref="TextLine"/> that ended at a word wrap rather than at the end of its paragraph; passed to the
	/// next <see cref="TextFormatter.FormatLine"/> call, it formats that line as a continuation of the paragraph.
	/// </summary>
	internal sealed class TextLineBreak {
	}

}
