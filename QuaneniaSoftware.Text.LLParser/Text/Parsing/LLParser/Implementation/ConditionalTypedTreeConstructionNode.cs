using System.Text;
using System.Collections.Generic;
using QuaneniaSoftware.Text.Parsing;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	/// <summary>
	/// Represents a loose <see cref="ITreeConstructionNode"/> that allows for the construction of a new <see cref="IAstNode"/> implementation with dynamic properties and children.
	/// </summary>
	/// <typeparam name="TAstNode">The desired <see cref="IAstNode"/> type that has a parameterless constructor.</typeparam>
	internal class ConditionalTypedTreeConstructionNode<TAstNode> : TypedTreeConstructionNodeBase<TAstNode> where TAstNode : class, IAstNode, new() {
		/// <summary>
		/// Copied from the params array without cloning, so a caller who passes an array can still
		/// change it afterward.
		/// </summary>
		private IEnumerable<ITreeConstructionNode> children;

		/// <summary>
		/// Initializes a new instance of the <see cref="ConditionalTypedTreeConstructionNode{TAstNode}"/> class.
		/// </summary>
		/// <params name="children">The children to invoke in the context of a match collection.</params>
		public ConditionalTypedTreeConstructionNode(params ITreeConstructionNode[] children) {
			this.children = children;
		}

		/// <summary>
		/// Creates an <see cref="IAstNode"/> in the context of a specified <see cref="IAstNodeMatch"/> collection.
		/// </summary>
		/// <param name="matches">The <see cref="IAstNodeMatch"/> collection in which to create the <see cref="IAstNode"/>.</param>
		/// <returns>An <see cref="IAstNode"/> instance.</returns>
		public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
			// A single non-list result is returned as it is. A second result or a non-empty list
			// instead returns a fresh TAstNode with only its properties set; the child results
			// themselves are not added.
			IAstNode result = null;
			if ((matches != null) && (this.children != null))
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
									
									// Create this node's instance
									var thisNode = new TAstNode();
									// The new node spans the whole match collection, not just the
									// child's match.
									thisNode.EndOffset = matches.EndOffset;
									thisNode.StartOffset = matches.StartOffset;
									
									// Update properties
									var properties = this.Properties;
									if (properties != null)
										foreach (var setPropertyNode in properties)
											if (setPropertyNode != null)
												setPropertyNode.UpdatePropertyValue(thisNode, matches);

									// Returns as soon as the node is built, so children after this
									// point are never evaluated.
									return thisNode;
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
			
			// Uses the short type name without a namespace, so two node types with the same name
			// look identical in the EBNF text.
			stringBuilder.Append(typeof(TAstNode).Name);
			stringBuilder.Append("(");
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
			// The property nodes' EBNF text follows the closing marker directly, with no
			// separator.
			stringBuilder.Append(")?");
			
			var properties = this.Properties;
			if (properties != null)
				foreach (var property in properties)
					if (property != null)
						stringBuilder.Append(property.ToEbnfString());

			return stringBuilder.ToString();
		}
	}
}
