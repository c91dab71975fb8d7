namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	using System.Collections.Generic;

	/// <summary>
	/// Represents an implementation of <see cref="ILLParseData"/> that is compatible with a source document.
	/// </summary>
	public class LLParseData : ILLParseData {
		
		#region ILLParseData Members

		/// <summary>
		/// Gets the parsed AST node.
		/// </summary>
		/// <value>
		/// The parsed AST node.
		/// </value>
		public IAstNode Ast { get; set; }

		#endregion

		#region IParseData Members

		/// <summary>
		/// Gets the parse errors.
		/// </summary>
		/// <value>
		/// The parse errors.
		/// </value>
		public IEnumerable<IParseError> Errors { get; set; }

		/// <summary>
		/// Gets the snapshot representing the parsed text.
		/// </summary>
		/// <value>
		/// The snapshot representing the parsed text.
		/// </value>
		public ITextSnapshot Snapshot { get; set; }

		#endregion

	}
}
