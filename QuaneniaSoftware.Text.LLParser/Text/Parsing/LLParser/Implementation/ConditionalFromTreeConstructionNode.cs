using System;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	/// <summary>
	/// Represents a metadata-only tree construction node useful for TreeBrowsers that is constructed with a string value and a label, and when constructing an AST from a match, returns a node containing the children (only) of the last node with the provided label.
	/// </summary>
	internal class ConditionalFromTreeConstructionNode : TreeConstructionNodeBase {
		/// <summary>
		/// Matched by ordinal string equality against IAstNodeMatch.Label.
		/// </summary>
		private string label;
		private string value;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ConditionalFromTreeConstructionNode"/> class.
		/// </summary>
		/// <param name="value">The value of the node.</param>
		/// <param name="label">The label provides the node to copy children from.</param>
		public ConditionalFromTreeConstructionNode(string value, string label) {
			// Validate parameters
			if (string.IsNullOrEmpty(label))
				throw new ArgumentNullException("label");
			
			this.value = value;
			this.label = label;
		}
		
		/// <summary>
		/// Creates an <see cref="IAstNode"/> in the context of a specified <see cref="IAstNodeMatch"/> collection.
		/// </summary>
		/// <param name="matches">The <see cref="IAstNodeMatch"/> collection in which to create the <see cref="IAstNode"/>.</param>
		/// <returns>An <see cref="IAstNode"/> instance.</returns>
		public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
			// Only the first match with this label and at least one child is used, despite what
			// the class summary says about the last one. Returns null when there are no matches or
			// none qualify.
			if (matches != null)
				foreach (IAstNodeMatch match in matches)
					// Locate a match with the correct label that has child nodes
					if ((match.Label == this.label) && (match.Node != null) && (match.Node.Children.Count > 0)) {
						
						// Each match produces a node of the correct type
						var result = new DefaultAstNode();
						
						// Expand the range to all children (if there are any)
						result.EndOffset = match.Node.EndOffset;
						// The new node takes the source node's offsets, not the whole match
						// collection's.
						result.StartOffset = match.Node.StartOffset;
						// Child node references are added as they are, not cloned, so the same
						// child objects also stay under the original match node.
						result.Value = this.value;
						
						// Copy children (if there are any)
						foreach (IAstNode child in match.Node.Children)
							result.Children.Add(child);
						
						return result;
					}
			
			return null;
		}

		/// <summary>
		/// Returns a string representation of the instance as EBNF-based grammar.
		/// </summary>
		/// <returns>A string representation of the instance as EBNF-based grammar.</returns>
		public override string ToEbnfString() {
			// The "?" marks that this node may produce nothing.
			return this.value + "[childrenof(" + this.label + ")]?";
		}
	}
}
