/*
 * Builds a generic node spanning the match range whose Value is copied from the node that a
 * separate construction node builds from the same matches, then gathers children from a list of
 * child construction nodes. List children are spliced in, so their own children become direct
 * children, while other results are added as they are.
 */
using System.Text;
using Generic = System.Collections.Generic;
namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation
{
	internal class ValueOfTreeConstructionNode : TreeConstructionNodeBase
	{
		private Generic::IEnumerable<ITreeConstructionNode> children;
		private ITreeConstructionNode valueOfNode;


		public ValueOfTreeConstructionNode(ITreeConstructionNode valueOfNode, params ITreeConstructionNode[] children)
		{
			this.valueOfNode = valueOfNode;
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
				var valueOfNode = this.valueOfNode.CreateNode(matches);
				// When the value node builds nothing, the result still exists with a null Value.
				var value = (valueOfNode != null ? valueOfNode.Value : null);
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
							// Children that build null are skipped, as are list children without
							// children of their own.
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
			stringBuilder.Append("valueof(");
			stringBuilder.Append(this.valueOfNode.ToEbnfString());
			stringBuilder.Append(")[");
			if (children != null)
			{
				bool isFirst = true;
				// A null child still takes a slot, so with value node X, children a, null, b
				// render as valueof(X)[a, , b].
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
