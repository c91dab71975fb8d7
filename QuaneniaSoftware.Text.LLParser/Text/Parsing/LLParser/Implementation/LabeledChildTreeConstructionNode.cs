/*
 * Returns one child, chosen by index, of the node matched under a given label.
 */
using System;
namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation
{
	internal class LabeledChildTreeConstructionNode : TreeConstructionNodeBase
	{
		private int childIndex;
		private string label;


		public LabeledChildTreeConstructionNode(string label, int childIndex)
		{
			if (string.IsNullOrEmpty(label))
				throw new System.ArgumentNullException("label");
			// Negative indexes clamp to 0, e.g. -3 selects the first child.
			this.childIndex = Math.Max(0, childIndex);
			this.label = label;
		}

		public override IAstNode CreateNode(IAstNodeMatchCollection matches)
		{
			if (matches != null)
			{
				foreach (IAstNodeMatch match in matches)
				{
					if (match.Label == label)
					{
						// Only the first labelled match counts: a childless node or an index past
						// the end yields null without trying later matches.
						if ((!match.Node.HasChildren) || 
							(childIndex >= match.Node.Children.Count))
							break;
						return match.Node.Children[childIndex];
					}
				}
			}
			return null;
		}


		public override string ToEbnfString()
		{
			if (childIndex > 0)
				return "childof(" + label + ", " + childIndex + ")";
			return "childof(" + label + ")";
		}
	}
}
