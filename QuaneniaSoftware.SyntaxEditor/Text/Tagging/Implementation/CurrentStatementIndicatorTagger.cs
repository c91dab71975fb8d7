namespace QuaneniaSoftware.Text.Tagging.Implementation {

	/// <summary>
	/// Represents the tagger that holds the the current statement of a document.
	/// </summary>
	public class CurrentStatementIndicatorTagger : IndicatorTaggerBase<CurrentStatementIndicatorTag> {

		/// <summary>
		/// Initializes a new instance of the <see cref="CurrentStatementIndicatorTagger"/> class.
		/// </summary>
		/// <param name="document">The document whose text is tagged.</param>
		public CurrentStatementIndicatorTagger(ICodeDocument document) : base("CurrentStatement", document) {}
	}
}
