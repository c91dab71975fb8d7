using System.Text;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	/// <summary>
	/// Represents a loose metadata-only tree construction node useful for TreeBrowsers that is constructed with an optional string value and a set of children, and when constructing an AST from a match, returns a node containing the first result created by a child (unless it's a list, in which case it concatenates all of the result's children into a new node).
	/// </summary>
	internal class ConditionalTreeConstructionNode : TreeConstructionNodeBase {
		/// <summary>
		/// May be null or contain null entries. Both are tolerated by CreateNode and ToEbnfString.
		/// </summary>
		private IEnumerable<ITreeConstructionNode> children;
		private string value;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ConditionalTreeConstructionNode"/> class.
		/// </summary>
		/// <params name="value">The optional string value of the node.</params>
		/// <params name="children">The optional children to invoke in the context of a match collection.</params>
		public ConditionalTreeConstructionNode(string value, params ITreeConstructionNode[] children) {
			this.value = value;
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
			// Possible results: null when no child produces anything, the single non-list child's
			// node when it stands alone, or a new wrapper node when there are several results or
			// any list result.
			IAstNode result = null;
			bool createdNode = false;
			
			// Make sure there is a useable match
			if ((matches != null) && (this.children != null)) {
				foreach (ITreeConstructionNode child in this.children)
					if (child != null) {
						
						// Get the resulting node
						IAstNode childNode = child.CreateNode(matches);
						if (childNode != null) {
							
							// Ignore list nodes w/no children
							if ((!child.IsList) || (childNode.HasChildren)) {
								
								// Store the first created node as the base
								if ((result == null) && (!child.IsList))
									result = childNode;
								else {
									// The wrapper is created once, on the second useful result or
									// on the first non-empty list. It spans the whole match
									// collection and adopts any earlier single result as its first
									// child.
									if (!createdNode) {
										var previousResult = result;
										
										// Create a parent node
										result = new DefaultAstNode();
										result.EndOffset = matches.EndOffset;
										result.StartOffset = matches.StartOffset;
										result.Value = this.value;
										createdNode = true;
										
										// Add the original result as a child
										if (previousResult != null)
											result.Children.Add(previousResult);
									}
									
									// Short-circuit the list
									if (child.IsList) {
										// A list's items are added directly to the wrapper and the
										// list node itself is discarded. Its children now have two
										// parent collections.
										if (childNode.HasChildren)
											foreach (IAstNode subChildNode in childNode.Children)
												result.Children.Add(subChildNode);
									// ... otherwise it's a singular node, so add it as a child
									} else
										result.Children.Add(childNode);
								}
							}
						}
					}
			}
			
			return result;
		}
		
		/// <summary>
		/// Returns a string representation of the instance as EBNF-based grammar.
		/// </summary>
		/// <returns>A string representation of the instance as EBNF-based grammar.</returns>
		public override string ToEbnfString() {
			// Use a string builder
			StringBuilder stringBuilder = new StringBuilder();
			
			stringBuilder.Append(this.value);
			stringBuilder.Append("[");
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
			stringBuilder.Append("]?");

			return stringBuilder.ToString();
		}
	}
}
