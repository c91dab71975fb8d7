/*
 * Creates a fresh TAstNode spanning the match range and lets each attached property construction
 * node fill its properties from the matches; null matches give null.
 */
using System.Text;
using Generic = System.Collections.Generic;
namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation
{
	internal class TypedTreeConstructionNode<TAstNode> : TypedTreeConstructionNodeBase<TAstNode>
		where TAstNode : class, IAstNode, new()
	{
		public override IAstNode CreateNode(IAstNodeMatchCollection matches)
		{
			if (matches != null)
			{
				var typedNode = new TAstNode()
					{
						EndOffset = matches.EndOffset,
						StartOffset = matches.StartOffset
					};

				var propertyNodes = base.Properties;
				if (propertyNodes != null)
				{
					// Property nodes run in their stored order on the same instance.
					foreach (var node in propertyNodes)
						if (node != null)
							node.UpdatePropertyValue(typedNode, matches);
				}
				return typedNode;
			}
			return null;
		}
		

		public override string ToEbnfString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			// The EBNF form is the type name, "()", then each non-null property node's form with
			// no separator.
			stringBuilder.Append(typeof(TAstNode).Name);
			stringBuilder.Append("()");
			var propertyNodes = base.Properties;
			if (propertyNodes != null)
			{
				foreach (var node in propertyNodes)
					if (node != null)
						stringBuilder.Append(node.ToEbnfString());
			}
			return stringBuilder.ToString();
		}
	}
}
