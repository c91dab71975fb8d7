namespace QuaneniaSoftware.Text.Languages.Xml.Implementation {
	using System.Collections.Generic;
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Parsing.LLParser;
	using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

	/// <summary>
	/// Provides the base class for an XML parser, which returns an <see cref="IXmlParseData"/>.
	/// </summary>
	/// <remarks>
	/// The parse data tells whether the document is well-formed, as the <see cref="XmlGrammar"/> found it. When the
	/// language of the parsed document has an <see cref="IXmlValidator"/> service, its errors are added to the parse errors.
	/// </remarks>
	public abstract class XmlParserBase : LLParserBase {

		/// <summary>
		/// Initializes a new instance of the <see cref="XmlParserBase"/> class.
		/// </summary>
		/// <param name="grammar">The <see cref="Grammar"/> to use.</param>
		protected XmlParserBase(Grammar grammar) : base(grammar) {}

		/// <summary>
		/// Creates an <see cref="IXmlParseData"/> based upon the specified <see cref="IParseRequest"/> and <see cref="IParserState"/>.
		/// </summary>
		/// <param name="request">The <see cref="IParseRequest"/>.</param>
		/// <param name="state">The <see cref="IParserState"/>.</param>
		/// <returns>An <see cref="XmlParseData"/>.</returns>
		protected override IParseData CreateParseData(IParseRequest request, IParserState state) {
			XmlParseData parseData = new XmlParseData();
			this.InitializeParseData(parseData, state);

			XmlParserContext context = state.CustomData as XmlParserContext;
			parseData.IsWellFormed = (context != null) && (context.IsWellFormed);

			// Run the validator of the document's language, if any
			ICodeDocument document = (request.Snapshot != null ? request.Snapshot.Document as ICodeDocument : null);
			IXmlValidator validator = ((document != null) && (document.Language != null) ? document.Language.GetService<IXmlValidator>() : null);
			if (validator != null) {
				IEnumerable<IParseError> validationErrors = validator.Validate(request, parseData.Ast);
				if (validationErrors != null) {
					List<IParseError> errors = new List<IParseError>();
					if (parseData.Errors != null)
						errors.AddRange(parseData.Errors);
					errors.AddRange(validationErrors);
					parseData.Errors = errors;
				}
			}

			return parseData;
		}

	}
}
