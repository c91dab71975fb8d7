/*
 * Abstract base that supplies the grammar-node side of tree property construction nodes, while
 * subclasses supply the children, the EBNF text and the property update. The grammar-node view of
 * the children filters the subclass's Children down to the ones that are also grammar nodes. A
 * node counts as compiled once a grammar is assigned through the explicit IGrammarNode.Grammar
 * setter.
 */
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {

	/// <summary>
	/// Represents a base implementation of a node that can be used in tree property expressions.
	/// </summary>
	/// <typeparam name="TAstNode">The type of node available in the expressions.</typeparam>
	internal abstract class TreePropertyConstructionNodeBase<TAstNode> : IGrammarNode, ITreePropertyConstructionNode<TAstNode> where TAstNode : IAstNode {

		private TextPositionRange ebnfPositionRange;
		private Grammar grammar;

		#region IGrammarNode Interface Implementation

		#region Children

		/// <summary>
		/// Evaluated lazily on each enumeration, and yields an empty sequence rather than null when
		/// Children is null.
		/// </summary>
		IEnumerable<IGrammarNode> IGrammarNode.Children {
			get {
				if (this.Children != null) {
					foreach (var child in this.Children) {
						var childNode = child as IGrammarNode;
						if (childNode != null)
							yield return childNode;
					}
				}
			}
		}

		#endregion

		#region EbnfPositionRange

		TextPositionRange IGrammarNode.EbnfPositionRange {
			get { return this.ebnfPositionRange; }
			set { this.ebnfPositionRange = value; }
		}

		#endregion

		#region Grammar

		Grammar IGrammarNode.Grammar {
			get { return this.grammar; }
			set { this.grammar = value; }
		}

		#endregion

		#region IsReusable

		bool IGrammarNode.IsReusable {
			get { return false; }
		}

		#endregion

		#region Type

		GrammarNodeType IGrammarNode.Type {
			get { return GrammarNodeType.TreePropertyConstructionNode; }
		}

		#endregion

		#endregion

		#region ITreePropertyConstructionNode Interface Implementation

		#region Children

		/// <summary>
		/// The base returns null, so any subclass that keeps this default has no children, and
		/// callers must allow for null.
		/// </summary>
		public virtual IEnumerable<ITreeConstructionNode> Children {
			get { return null; }
		}

		#endregion

		#region IsCompiled

		/// <summary>
		/// Becomes true only once a non-null grammar is set, and turns false again if null is set.
		/// </summary>
		public bool IsCompiled {
			get { return (this.grammar != null); }
		}

		#endregion

		#region ToEbnfString

		public abstract string ToEbnfString();

		#endregion

		#region UpdatePropertyValue

		public abstract void UpdatePropertyValue(TAstNode targetAstNode, IAstNodeMatchCollection matches);

		#endregion

		#endregion

	}

}
