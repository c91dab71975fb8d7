/*
 * Returns, unchanged, the node of the first match whose label equals the configured label, or null
 * when none matches; its EBNF form is the bare label.
 */
namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation
{
	internal class LabeledTreeConstructionNode : TreeConstructionNodeBase
	{
		private string label;


		public LabeledTreeConstructionNode(string label)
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
					if (match.Label == label)
						return match.Node;
				}
			}
			return null;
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
			return label;
		}
	}
}
