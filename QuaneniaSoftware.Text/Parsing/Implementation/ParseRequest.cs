using System;

namespace QuaneniaSoftware.Text.Parsing.Implementation {

	/// <summary>
	/// Represents a request to parse text, which a parse request dispatcher runs and whose result goes to the target.
	/// </summary>
	public class ParseRequest : IParseRequest {

		/// <summary>
		/// Initializes a new instance of the <c>ParseRequest</c> class.
		/// </summary>
		/// <param name="sourceKey">The key of the source being parsed; a newer request with the same key replaces a pending one.</param>
		/// <param name="textBufferReader">The <see cref="ITextBufferReader"/> from which the parser reads the text.</param>
		/// <param name="parser">The <see cref="IParser"/> that performs the parse.</param>
		/// <param name="target">The <see cref="IParseTarget"/> that receives the result, if any.</param>
		public ParseRequest(string sourceKey, ITextBufferReader textBufferReader, IParser parser, IParseTarget target) {
			if (sourceKey == null)
				throw new ArgumentNullException("sourceKey");
			if (parser == null)
				throw new ArgumentNullException("parser");

			this.SourceKey = sourceKey;
			this.TextBufferReader = textBufferReader;
			this.Parser = parser;
			this.Target = target;
			this.Priority = 200;
			this.RepeatedRequestPause = 250;
		}

		/// <summary>
		/// Initializes a new instance of the <c>ParseRequest</c> class that uses the parser of a language.
		/// </summary>
		/// <param name="sourceKey">The key of the source being parsed; a newer request with the same key replaces a pending one.</param>
		/// <param name="textBufferReader">The <see cref="ITextBufferReader"/> from which the parser reads the text.</param>
		/// <param name="language">The <see cref="ISyntaxLanguage"/> whose <see cref="IParser"/> service performs the parse.</param>
		/// <param name="target">The <see cref="IParseTarget"/> that receives the result, if any.</param>
		public ParseRequest(string sourceKey, ITextBufferReader textBufferReader, ISyntaxLanguage language, IParseTarget target)
			: this(sourceKey, textBufferReader, (language != null ? language.GetService<IParser>() : null), target) {}

		/// <summary>
		/// Returns the <see cref="SourceKey"/> of the requests with which a document asks for its own text to be parsed.
		/// </summary>
		/// <param name="document">The <see cref="ICodeDocument"/>.</param>
		/// <returns>The <see cref="SourceKey"/> of the document's parse requests.</returns>
		public static string GetParseHashKey(ICodeDocument document) {
			if (document == null)
				throw new ArgumentNullException("document");
			return document.UniqueId.ToString();
		}

		/// <summary>
		/// Gets the <see cref="IParser"/> that performs the parse.
		/// </summary>
		/// <value>The <see cref="IParser"/> that performs the parse.</value>
		public IParser Parser { get; private set; }

		/// <summary>
		/// Gets or sets the priority of the request; requests with a higher value run first.
		/// </summary>
		/// <value>The priority of the request. The default is <c>200</c>.</value>
		public int Priority { get; set; }

		/// <summary>
		/// Gets or sets the number of milliseconds to wait before running a request that repeats a pending or running
		/// request with the same key, so that quick successive changes are parsed once.
		/// </summary>
		/// <value>The pause, in milliseconds. The default is <c>250</c>.</value>
		public int RepeatedRequestPause { get; set; }

		/// <summary>
		/// Gets or sets the <see cref="ITextSnapshot"/> being parsed, if any.
		/// </summary>
		/// <value>The <see cref="ITextSnapshot"/> being parsed, if any.</value>
		public ITextSnapshot Snapshot { get; set; }

		/// <summary>
		/// Gets the key of the source being parsed, such as a file name.
		/// </summary>
		/// <value>The key of the source being parsed.</value>
		public string SourceKey { get; private set; }

		/// <summary>
		/// Gets or sets custom data that is passed to the parser.
		/// </summary>
		/// <value>Custom data that is passed to the parser.</value>
		public object Tag { get; set; }

		/// <summary>
		/// Gets the <see cref="IParseTarget"/> that receives the result, if any.
		/// </summary>
		/// <value>The <see cref="IParseTarget"/> that receives the result, if any.</value>
		public IParseTarget Target { get; private set; }

		/// <summary>
		/// Gets the <see cref="ITextBufferReader"/> from which the parser reads the text.
		/// </summary>
		/// <value>The <see cref="ITextBufferReader"/> from which the parser reads the text.</value>
		public ITextBufferReader TextBufferReader { get; private set; }

	}

}
