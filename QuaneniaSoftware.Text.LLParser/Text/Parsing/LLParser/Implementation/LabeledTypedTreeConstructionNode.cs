/*
 * Returns the node of the first match carrying a given label after letting each attached property
 * construction node fill properties on it from the whole match collection. The EBNF form is the
 * label followed directly by each property node's own form.
 */
using System.Text;
using Generic = System.Collections.Generic;
namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation
{
	internal class LabeledTypedTreeConstructionNode<TAstNode> : TypedTreeConstructionNodeBase<TAstNode>
		where TAstNode : class, IAstNode
	{
		private string label;


		public LabeledTypedTreeConstructionNode(string label)
		{
			if (string.IsNullOrEmpty(label))
				throw new System.ArgumentNullException("label");
			this.label = label;
		}

		public override IAstNode CreateNode(IAstNodeMatchCollection matches)
		{
			if (matches != null)
			{
				Generic::IEnumerable<ITreePropertyConstructionNode<TAstNode>> propertyNodes = base.Properties;
				foreach (IAstNodeMatch match in matches)
				{
					if (match.Label == label)
					{
						// If the matched node is not a TAstNode no properties are set, but the
						// node is still returned.
						TAstNode typedNode = match.Node as TAstNode;
						if ((typedNode != null) && (propertyNodes != null))
						{
							foreach (ITreePropertyConstructionNode<TAstNode> node in propertyNodes)
								if (node != null)
									node.UpdatePropertyValue(typedNode, matches);
						}
						return match.Node;
					}
				}
			}
			return null;
		}
		

		public override string ToEbnfString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(label);
			Generic::IEnumerable<ITreePropertyConstructionNode<TAstNode>> propertyNodes = base.Properties;
			if (propertyNodes != null)
			{
				foreach (ITreePropertyConstructionNode<TAstNode> node in propertyNodes)
					if (node != null)
						stringBuilder.Append(node.ToEbnfString());
			}
			return stringBuilder.ToString();
		}
	}
}
