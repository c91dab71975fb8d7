using System.Text;
using Generic = System.Collections.Generic;
namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation
{
	/// <summary>
	/// A construction node that builds a result based on encountering values from child nodes.  The resulting
	/// node is only created if non-empty child nodes are encountered.
	/// </summary>
	internal class ValueOfConditionalTreeConstructionNode : TreeConstructionNodeBase
	{
		/// <summary>
		/// Children may be null or hold null entries; both are skipped.
		/// </summary>
		private Generic::IEnumerable<ITreeConstructionNode> children;
		private ITreeConstructionNode valueOfNode;


		/// <summary>
		/// Creates a new instance of the <b>ValueOfConditionalTreeConstructionNode</b> class.
		/// </summary>
		public ValueOfConditionalTreeConstructionNode(ITreeConstructionNode valueOfNode, params ITreeConstructionNode[] children)
		{
			if (valueOfNode == null)
				throw new System.ArgumentNullException("valueOfNode");
			// Initialize
			this.valueOfNode = valueOfNode;
			this.children = children;
		}

		/// <summary>
		/// Returns an enumeration of the construction node's child nodes.
		/// </summary>
		/// <value>An enumeration of the construction node's child nodes.</value>
		public override Generic::IEnumerable<ITreeConstructionNode> Children
		{
			get
			{
				return this.children;
			}
		}

		/// <summary>
		/// Creates a node based on the specified match results.
		/// </summary>
		/// <param name="matches">An <see cref="IAstNodeMatchCollection"/> containing matches used to create the <see cref="IAstNode"/>.</param>
		/// <returns>
		/// An <see cref="IAstNode"/> representing the node represented by this construction node.
		/// </returns>
		public override IAstNode CreateNode(IAstNodeMatchCollection matches)
		{
			// When exactly one non-list child yields a node, that node is returned directly and no
			// wrapper is built. A wrapper carrying the valueOf value is created only once a second
			// child, or any list child, adds content. When nothing yields a node, the result is
			// null.
			IAstNode resultNode = null;
			bool createdAstNode = false;

			if ((matches != null) && (children != null))
			{
				foreach (var node in children)
				{
					if (node != null)
					{
						var childNode = node.CreateNode(matches);
						// An empty list result counts as nothing, so it never forces a wrapper.
						if ((childNode != null) && 
							((!node.IsList) || (childNode.HasChildren)))
						{
							if ((resultNode == null) && (!node.IsList))	// Try to optimize the creation of a new Node
							{
								resultNode = childNode;
							}
							else
							{
								// valueOfNode is evaluated at most once, and only when a wrapper
								// is needed.
								if (!createdAstNode)
								{
									var previousResultNode = resultNode;
									var valueOfResultNode = this.valueOfNode.CreateNode(matches);
									var valueOfNodeValue = (valueOfResultNode != null ? valueOfResultNode.Value : null);
									resultNode = new Parsing.Implementation.DefaultAstNode()
										{
											EndOffset = matches.EndOffset,
											StartOffset = matches.StartOffset,
											Value = valueOfNodeValue
										};
									createdAstNode = true;
									// The single child returned earlier as the result becomes the
									// wrapper's first child, keeping the children in order.
									if (previousResultNode != null)
										resultNode.Children.Add(previousResultNode);
								}

								if (node.IsList)
								{
									if (childNode.HasChildren)
									{
										foreach (IAstNode grandchildNode in childNode.Children)
											resultNode.Children.Add(grandchildNode);
									}
								}
								else
									resultNode.Children.Add(childNode);
							}
						}
					}
				}
			}

			return resultNode;
		}

		/// <summary>
		/// Returns the values of the construction node as a string representing one or more EBNF productions and actions.
		/// </summary>
		/// <returns>
		/// The values of the construction node as a string representing one or more EBNF productions and actions.
		/// </returns>
		public override string ToEbnfString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("valueof(");
			stringBuilder.Append(this.valueOfNode.ToEbnfString());
			stringBuilder.Append(")[");
			if (children != null)
			{
				bool isFirst = true;
				foreach (ITreeConstructionNode node in children)
				{
					if (isFirst)
						isFirst = false;
					else
						stringBuilder.Append(", ");
					if (node != null)
						stringBuilder.Append(node.ToEbnfString());
				}
			}
			// The trailing "?" marks the node as conditional in EBNF, unlike the plain valueof
			// form.
			stringBuilder.Append("]?");
			return stringBuilder.ToString();
		}
	}
}
