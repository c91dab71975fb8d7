/*
 * Returns the node matched under a label, flagged as a list so that value-building parents add its
 * children rather than the node itself.
 */
namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation
{
	internal class LabeledChildrenTreeConstructionNode : TreeConstructionNodeBase
	{
		private string label;


		public LabeledChildrenTreeConstructionNode(string label)
		{
			if (string.IsNullOrEmpty(label))
				throw new System.ArgumentNullException("label");
			this.label = label;
		}

		public override IAstNode CreateNode(IAstNodeMatchCollection matches)
		{
			if (matches != null)
			{
				foreach (IAstNodeMatch match in matches)
				{
					// The first match whose label equals the field wins; no match gives null.
					if (match.Label == label)
						return match.Node;
				}
			}
			return null;
		}

		public override bool IsList
		{
			get
			{
				return true;
			}
		}

		public string Label
		{
			get
			{
				return this.label;
			}
		}


		public override string ToEbnfString()
		{
			return "childrenof(" + label + ")";
		}
	}
}
