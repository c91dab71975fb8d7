namespace QuaneniaSoftware.Text.Parsing {

	/// <summary>
	/// Provides the base requirements for a request to parse text.
	/// </summary>
	public interface IParseRequest {

		/// <summary>
		/// Gets the <see cref="IParser"/> that performs the parse.
		/// </summary>
		/// <value>The <see cref="IParser"/> that performs the parse.</value>
		IParser Parser { get; }

		/// <summary>
		/// Gets the priority of the request; requests with a higher value run first.
		/// </summary>
		/// <value>The priority of the request.</value>
		int Priority { get; }

		/// <summary>
		/// Gets the number of milliseconds to wait before running a request that repeats a recent request with the same key.
		/// </summary>
		/// <value>The pause, in milliseconds.</value>
		int RepeatedRequestPause { get; }

		/// <summary>
		/// Gets the <see cref="ITextSnapshot"/> being parsed, if any.
		/// </summary>
		/// <value>The <see cref="ITextSnapshot"/> being parsed, if any.</value>
		ITextSnapshot Snapshot { get; }

		/// <summary>
		/// Gets the key of the source being parsed, such as a file name; a newer request with the same key replaces
		/// a pending one.
		/// </summary>
		/// <value>The key of the source being parsed.</value>
		string SourceKey { get; }

		/// <summary>
		/// Gets custom data that is passed to the parser.
		/// </summary>
		/// <value>Custom data that is passed to the parser.</value>
		object Tag { get; }

		/// <summary>
		/// Gets the <see cref="IParseTarget"/> that receives the result, if any.
		/// </summary>
		/// <value>The <see cref="IParseTarget"/> that receives the result, if any.</value>
		IParseTarget Target { get; }

		/// <summary>
		/// Gets the <see cref="ITextBufferReader"/> from which the parser reads the text.
		/// </summary>
		/// <value>The <see cref="ITextBufferReader"/> from which the parser reads the text.</value>
		ITextBufferReader TextBufferReader { get; }

	}

}
