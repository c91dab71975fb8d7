namespace QuaneniaSoftware.Text.Exporters {

	/// <summary>
	/// Provides an exporter that exports HTML.
	/// </summary>
	public interface IHtmlTextExporter : ITextExporter {

		/// <summary>
		/// Gets or sets the title of an exported HTML document.
		/// </summary>
		/// <value>The title, or <c>null</c> for none.</value>
		string Title { get; set; }
	}
}
