/*
 * Builds a generic AST node spanning the full match range, with Key as its Value and each matched
 * node added as a child in match order; a null match collection yields null.
 */
using QuaneniaSoftware.Products.Text.LLParser;
namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation
{
	internal class DefaultTreeConstructionNode : TreeConstructionNodeBase
	{
		private string key;


		public override IAstNode CreateNode(IAstNodeMatchCollection matches)
		{
			if (matches != null)
			{
				IAstNode result = new Parsing.Implementation.DefaultAstNode()
				{
					EndOffset = matches.EndOffset,
					StartOffset = matches.StartOffset,
					Value = key 
				};
				foreach (IAstNodeMatch match in matches)
					result.Children.Add(match.Node);
				return result;
			}
			return null;
		}

		public string Key
		{
			get
			{
				return this.key;
			}
			set
			{
				// Key can only change before compilation; afterwards the setter throws
				// InvalidOperationException.
				if (this.IsCompiled)
					throw new System.InvalidOperationException(SR.GetString(SRName.ExGrammarNodeCannotSetPropertyWhenCompiled));
				this.key = value;
			}
		}


		public override string ToEbnfString()
		{
			return null;
		}
	}
}
