using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	/// <summary>
	/// Represents a successful match within an abstract syntax tree.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Ast")]
	public class AstNodeMatch : IAstNodeMatch {
		
		/// <summary>
		/// Gets or sets the label associated with the node.
		/// </summary>
		/// <value>The label associated with the node.</value>
		/// <remarks>
		/// Typically, labels for parser match nodes are changed by using the <see cref="EbnfTerm.SetLabel"/> method or using the <b>$</b> operator.
		/// </remarks>
		public string Label { get; set; }

		/// <summary>
		/// Gets or sets the node.
		/// </summary>
		/// <value>The node.</value>
		public IAstNode Node { get; set; }

		/// <summary>
		/// Returns a String that represents the current object.
		/// </summary>
		/// <returns>
		/// A String that represents the current object.
		/// </returns>
		public override string ToString() {
			// The label prefix appears only when the label is non-empty, so a null and an empty
			// label print the same way.
			if (!string.IsNullOrEmpty(this.Label))
				return "AstNodeMatch[" + this.Label + ":" + this.Node + "]";
			else
				return "AstNodeMatch[" + this.Node + "]";
		}
	}
}
