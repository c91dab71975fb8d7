namespace QuaneniaSoftware.Text.Exporters {

	/// <summary>
	/// Provides an exporter that exports RTF.
	/// </summary>
	public interface IRtfTextExporter : ITextExporter {

		/// <summary>
		/// Gets or sets the font family of the exported text.
		/// </summary>
		/// <value>The font family, or <c>null</c> for the reader's default font.</value>
		string FontFamily { get; set; }

		/// <summary>
		/// Gets or sets the font size of the exported text, in points.
		/// </summary>
		/// <value>The font size, or 0 for the reader's default size.</value>
		double FontSizeInPoints { get; set; }
	}
}
