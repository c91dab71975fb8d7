namespace QuaneniaSoftware.Text.Parsing.LLParser {
	/// <summary>
	/// Represents the result of an <see cref="IParser"/> detecting an error.
	/// </summary>
	internal class ParserErrorResult : IParserErrorResult {

		/// <summary>
		/// Initializes a new instance of the <see cref="ParserErrorResult"/> class.
		/// </summary>
		public ParserErrorResult() {
			// Errors can be reported unless a handler turns this off; CanContinue defaults to
			// false.
			this.CanReportError = true;
		}

		/// <summary>
		/// Gets or sets a value indicating whether the error can be reported.
		/// </summary>
		/// <value><c>true</c> if the error can be reported; otherwise, <c>false</c>.</value>
		public bool CanReportError { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether parsing can continue after the error has been processed.
		/// </summary>
		/// <value><c>true</c> if parsing can continue after the error has been processed; otherwise, <c>false</c>.</value>
		public bool CanContinue { get; set; }

	}
}
