/*
 * Builds a new node that copies the offsets and Value of the node matched under a label and
 * collects, as its children, that node's descendants found a fixed number of levels below its
 * direct children.
 */
namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation
{
	internal class LabeledNestedChildrenTreeConstructionNode : TreeConstructionNodeBase
	{
		private string label;
		private int level;


		public LabeledNestedChildrenTreeConstructionNode(string label, int level)
		{
			if (string.IsNullOrEmpty(label))
				throw new System.ArgumentNullException("label");
			// Direct children sit at level 0 in AddNodesRecursive, so level 1 collects
			// grandchildren; zero or negative levels are rejected.
			if (level <= 0)
				throw new System.ArgumentOutOfRangeException("level");
			this.label = label;
			this.level = level;
		}
	
		private void AddNodesRecursive(Parsing.Implementation.DefaultAstNode targetAstNode, int currentLevel, IAstNode descendantAstNode)
		{
			if (descendantAstNode == null)
				return;
			// Descendants deeper than the target level are never visited, and branches that end
			// early contribute nothing.
			if (currentLevel == level)
			{
				targetAstNode.Children.Add(descendantAstNode);
			}
			else
			{
				if (descendantAstNode.HasChildren)
				{
					foreach (IAstNode subDescendantNode in descendantAstNode.Children)
						this.AddNodesRecursive(targetAstNode, currentLevel + 1, subDescendantNode);
				}
			}
		}

		public override IAstNode CreateNode(IAstNodeMatchCollection matches)
		{
			if (matches != null)
			{
				foreach (IAstNodeMatch match in matches)
				{
					if (match.Label == label)
					{
						// A null or childless first labelled match ends the search with null.
						if (
							(match.Node == null) || 
							(!match.Node.HasChildren)
							)
							break;
						var resultAstNode = new Parsing.Implementation.DefaultAstNode();
						resultAstNode.StartOffset = match.Node.StartOffset;
						resultAstNode.EndOffset = match.Node.EndOffset;
						resultAstNode.Value = match.Node.Value;
						foreach (IAstNode child in match.Node.Children)
							this.AddNodesRecursive(resultAstNode, 0, child);
						return resultAstNode;
					}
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


		public override string ToEbnfString()
		{
			return "childrenof(" + label + ", " + level + ")";
		}
	}
}
