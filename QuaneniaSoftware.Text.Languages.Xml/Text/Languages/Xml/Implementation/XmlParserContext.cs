namespace QuaneniaSoftware.Text.Languages.Xml.Implementation {
	using System.Collections.Generic;
	using QuaneniaSoftware.Text.Parsing;

	/// <summary>
	/// Holds the state of one parse of an XML document, kept in the parser state's custom data by the <see cref="XmlGrammar"/>.
	/// </summary>
	public class XmlParserContext {

		/// <summary>
		/// Initializes a new instance of the <see cref="XmlParserContext"/> class.
		/// </summary>
		public XmlParserContext() {
			this.ElementStack = new Stack<IAstNode>();
			this.IsWellFormed = true;
		}

		/// <summary>
		/// Gets the stack of the elements that are open: the node of each start tag's name, whose value is the element name.
		/// </summary>
		/// <value>The stack of the open elements.</value>
		public Stack<IAstNode> ElementStack { get; private set; }

		/// <summary>
		/// Gets or sets whether the document is well-formed, that is, no parse error was reported.
		/// </summary>
		/// <value><c>true</c> if the document is well-formed; otherwise, <c>false</c>.</value>
		public bool IsWellFormed { get; set; }

	}
}
