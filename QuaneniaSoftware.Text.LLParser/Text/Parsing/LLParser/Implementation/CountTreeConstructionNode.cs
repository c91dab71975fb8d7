using System;
using System.Globalization;
using System.Text;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	/// <summary>
	/// Represents a metadata-only tree construction node useful for TreeBrowsers that is constructed with a set of children, and when constructing an AST from a match, returns a node with the total count of the node's children.
	/// </summary>
	internal class CountTreeConstructionNode : TreeConstructionNodeBase {
		private IEnumerable<ITreeConstructionNode> children;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CountTreeConstructionNode"/> class.
		/// </summary>
		/// <params name="children">The children to invoke in the context of a match collection.</params>
		public CountTreeConstructionNode(params ITreeConstructionNode[] children) {
			this.children = children;
		}
		
		/// <summary>
		/// Gets the children of the instance.
		/// </summary>
		/// <value>The children of the instance.</value>
		public override IEnumerable<ITreeConstructionNode> Children {
			get { return this.children; }
		}
		
		/// <summary>
		/// Creates an <see cref="IAstNode"/> in the context of a specified <see cref="IAstNodeMatch"/> collection.
		/// </summary>
		/// <param name="matches">The <see cref="IAstNodeMatch"/> collection in which to create the <see cref="IAstNode"/>.</param>
		/// <returns>An <see cref="IAstNode"/> instance.</returns>
		public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
			// A non-list child counts 1. A list child counts its items, so a list node with no
			// children adds 0.
			int count = 0;
			if (matches != null) {
				
				// Make sure there is a useable match
				if (this.children != null) {
					foreach (ITreeConstructionNode child in this.children)
						if (child != null) {
						
							// Get the resulting node
							IAstNode childNode = child.CreateNode(matches);
							
							if (childNode != null) {
								if (child.IsList) {
									// Short-circuit the list
									if ((childNode.HasChildren) && (childNode.Children != null))
										count += childNode.Children.Count;
								}
								else
									count++;
							}
						}
				}

				// When matches is not null, a node is always returned, even with a count of 0. It
				// is null only when matches is null.
				var result = new DefaultAstNode();
				result.EndOffset = matches.EndOffset;
				result.StartOffset = matches.StartOffset;
				// Invariant culture keeps the digits the same in every locale. For example, 1234
				// becomes "1234" with no group separators.
				result.Value = Convert.ToString(count, CultureInfo.InvariantCulture);
				return result;
			}
			
			return null;
		}

		/// <summary>
		/// Returns a string representation of the instance as EBNF-based grammar.
		/// </summary>
		/// <returns>A string representation of the instance as EBNF-based grammar.</returns>
		public override string ToEbnfString() {
			// Use a string builder
			StringBuilder stringBuilder = new StringBuilder();
			
			stringBuilder.Append("count(");
			// Handle children
			if (this.children != null) {
				bool isFirstEbnfValue = true;
				foreach (ITreeConstructionNode child in this.children) {
					// Handle delimiter
					if (isFirstEbnfValue)
						isFirstEbnfValue = false;
					else
						stringBuilder.Append(", ");
					
					if (child != null)
						stringBuilder.Append(child.ToEbnfString());
				}
			}
			stringBuilder.Append(")");

			return stringBuilder.ToString();
		}
	}
}
