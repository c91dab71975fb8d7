using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using QuaneniaSoftware.Products.Text.LLParser;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation
{
	/// <summary>
	/// Provides an <see cref="ITreeConstructionNode"/> that defines the utilization of a cached match value to set multiple properties within a collection of <typeparamref name="TItem"/> instances.
	/// </summary>
	/// <typeparam name="TAstNode">The type of <see cref="TreeConstruction{TAstNode}"/> instance the node is used by.</typeparam>
	/// <typeparam name="TItem">The type of <see cref="IAstNode"/> instance that contains the properties.</typeparam>
	internal class SetCollectionItemPropertiesConstructionNode<TAstNode, TItem, TProperty> : TreePropertyConstructionNodeBase<TAstNode>
		where TAstNode : IAstNode
		where TItem : IAstNode, new() {

		private string memberName = "??";
		private Func<TAstNode, ICollection<TItem>> propGetter;
		private SetPropertyConstructionNode<TItem, TProperty> setPropertyNode;

		/// <summary>
		/// Returns the immediate children of the current node.
		/// </summary>
		/// <value>An <see cref="IEnumerable{ITreeConstructionNode}"/> containing the immediate children.</value>
		public override IEnumerable<ITreeConstructionNode> Children {
			// Children come from the inner set-property node, so the children passed to the
			// constructor drive both the EBNF output and whether updates run.
			get { return this.setPropertyNode.Children; }
		}

		/// <summary>
		/// Provides an <see cref="ITreeConstructionNode"/> that sets the properties of an <see cref="IAstNode"/>.
		/// </summary>
		/// <param name="expression1">An <see cref="Expression{TDelegate}"/> that represents a member of the target <typeparamref name="TAstNode"/> (the collection) to look within for <typeparamref name="TItem"/> instances to set <typeparamref name="TProperty"/> on.</param>
		/// <param name="expression2">An <see cref="Expression{TDelegate}"/> that represents a member of the target <typeparamref name="TItem"/> to set.</param>
		/// <param name="children">Any available child <see cref="ITreeConstructionNode"/> instances.</param>
		public SetCollectionItemPropertiesConstructionNode(Expression<Func<TAstNode, ICollection<TItem>>> expression1, Expression<Func<TItem, TProperty>> expression2, params ITreeConstructionNode[] children) {
			if (expression1 == null) throw new ArgumentNullException("expression1");

			// Compile accepts any lambda returning the collection; memberName below is only for
			// display and falls back to the placeholder.
			this.propGetter = expression1.Compile();
			// Offset adjustment is turned off because each collection item is updated from the
			// same matches, and the item spans should not all be stretched to them.
			this.setPropertyNode = new SetPropertyConstructionNode<TItem, TProperty>(expression2, children) { CanAdjustOffsets = false };

			MemberExpression memberExpression = expression1.Body as MemberExpression;
			if ((memberExpression != null) && (memberExpression.Member != null) && (!string.IsNullOrEmpty(memberExpression.Member.Name)))
				this.memberName = memberExpression.Member.Name;
		}

		/// <summary>
		/// Converts to an EBNF string.
		/// </summary>
		/// <returns>An EBNF string.</returns>
		public override string ToEbnfString() {
			StringBuilder result = new StringBuilder();
			result.Append(".set(");
			if (this.Children != null) {
				bool isFirst = true;
				foreach (ITreeConstructionNode childNode in this.Children) {
					if (isFirst)
						isFirst = false;
					else
						result.Append(", ");
					if (childNode != null) result.Append(childNode.ToEbnfString());
				}
			}
			result.Append(" => ");
			result.Append(this.memberName);
			result.Append(".");
			// Renders as .set(children => Collection.ItemMember).
			result.Append(this.setPropertyNode.MemberName);
			result.Append(")");
			return result.ToString();
		}

		/// <summary>
		/// Performs logic to update the <see cref="IAstNode"/> property's value of the target <paramref name="targetAstNode"/>.
		/// </summary>
		/// <param name="targetAstNode">The target <see cref="IAstNode"/> associated with the node to update.</param>
		/// <param name="matches">The <see cref="IAstNodeMatchCollection"/> from which to extract matching nodes.</param>
		public override void UpdatePropertyValue(TAstNode targetAstNode, IAstNodeMatchCollection matches) {
			if (this.Children != null) {
				// A null collection is skipped quietly; an empty one does nothing.
				ICollection<TItem> items = this.propGetter(targetAstNode);
				if (items != null) {
					foreach (TItem item in items) {
						// Every item receives a value built from the same matches, so all items
						// end up sharing what those children produce.
						this.setPropertyNode.UpdatePropertyValue(item, matches);
					}
				}
			}
		}

	}

}
