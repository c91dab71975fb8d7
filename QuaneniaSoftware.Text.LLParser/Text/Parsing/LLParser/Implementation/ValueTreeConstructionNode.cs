/*
 * Builds a generic node spanning the match range with a fixed Value and children produced by child
 * construction nodes from the same matches; results of list nodes are flattened into their
 * children, others are added directly.
 */
using System.Text;
using Generic = System.Collections.Generic;
namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation
{
	internal class ValueTreeConstructionNode : TreeConstructionNodeBase
	{
		private Generic::IEnumerable<ITreeConstructionNode> children;
		private string value;


		public ValueTreeConstructionNode(string value, params ITreeConstructionNode[] children)
		{
			// Value may be null; it is stored as given and copied into every node built.
			this.value = value;
			this.children = children;
		}

		public override Generic::IEnumerable<ITreeConstructionNode> Children
		{
			get
			{
				return this.children;
			}
		}

		public override IAstNode CreateNode(IAstNodeMatchCollection matches)
		{
			if (matches != null)
			{
				IAstNode resultNode = new Parsing.Implementation.DefaultAstNode()
				{
					EndOffset = matches.EndOffset,
					StartOffset = matches.StartOffset,
					Value = value 
				};

				if (children != null)
				{
					foreach (ITreeConstructionNode node in children)
					{
						if (node != null)
						{
							var childNode = node.CreateNode(matches);
							// A child that builds null contributes nothing, and an empty list
							// child adds no children.
							if (childNode != null)
							{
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

				return resultNode;
			}
			return null;
		}

		public override string ToEbnfString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			// For value Call with children a and childrenof(b) this renders Call[a,
			// childrenof(b)]; a null value appends nothing, leaving just the bracketed list.
			stringBuilder.Append(this.value);
			stringBuilder.Append("[");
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
			stringBuilder.Append("]");
			return stringBuilder.ToString();
		}
	}
}
