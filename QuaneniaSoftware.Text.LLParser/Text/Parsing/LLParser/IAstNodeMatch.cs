using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Text.Parsing.LLParser {
	/// <summary>
	/// Represents a matched AST node and an optional label of the AST node within the grammar language.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Ast")]
	public interface IAstNodeMatch {

		/// <summary>
		/// Gets or sets the label on the matched AST node.
		/// </summary>
		/// <value>
		/// A <see cref="String" /> representing the label on the matched AST node.
		/// </value>
		string Label { get; set; }

		/// <summary>
		/// Gets or sets the matched AST node.
		/// </summary>
		/// <value>
		/// The matched AST node.
		/// </value>
		IAstNode Node { get; set; }

	}

}
