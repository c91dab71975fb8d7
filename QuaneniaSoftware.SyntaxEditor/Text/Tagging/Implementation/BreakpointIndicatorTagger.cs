namespace QuaneniaSoftware.Text.Tagging.Implementation {

	/// <summary>
	/// Represents the tagger that holds the breakpoints of a document.
	/// </summary>
	public class BreakpointIndicatorTagger : IndicatorTaggerBase<BreakpointIndicatorTag> {

		/// <summary>
		/// Initializes a new instance of the <see cref="BreakpointIndicatorTagger"/> class.
		/// </summary>
		/// <param name="document">The document whose text is tagged.</param>
		public BreakpointIndicatorTagger(ICodeDocument document) : base("Breakpoint", document) {}
	}
}
