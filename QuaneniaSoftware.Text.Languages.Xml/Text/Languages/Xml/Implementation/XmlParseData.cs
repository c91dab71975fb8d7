namespace QuaneniaSoftware.Text.Languages.Xml.Implementation {
	using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

	/// <summary>
	/// Represents the result of an XML parse: the syntax tree, the parse errors and whether the document is well-formed.
	/// </summary>
	public class XmlParseData : LLParseData, IXmlParseData {

		/// <summary>
		/// Gets or sets whether the document is well-formed.
		/// </summary>
		/// <value><c>true</c> if the document is well-formed; otherwise, <c>false</c>.</value>
		public bool IsWellFormed { get; set; }

	}
}
