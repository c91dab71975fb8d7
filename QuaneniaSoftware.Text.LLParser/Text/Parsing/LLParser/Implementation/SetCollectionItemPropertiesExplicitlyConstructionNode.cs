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
	internal class SetCollectionItemPropertiesExplicitlyConstructionNode<TAstNode, TItem, TProperty> : TreePropertyConstructionNodeBase<TAstNode>
		where TAstNode : IAstNode
		where TItem : IAstNode, new() {

		private string memberName = "??";
		private Func<TAstNode, ICollection<TItem>> propGetter;
		private SetPropertyExplicitlyConstructionNode<TItem, TProperty> setPropertyNode;

		/// <summary>
		/// Returns the immediate children of the current node.
		/// </summary>
		/// <value>An <see cref="IEnumerable{ITreeConstructionNode}"/> containing the immediate children.</value>
		public override IEnumerable<ITreeConstructionNode> Children {
			// Children come from the explicit-value node, not from match data; if it reports null,
			// UpdatePropertyValue does nothing.
			get { return this.setPropertyNode.Children; }
		}

		/// <summary>
		/// Provides an <see cref="ITreeConstructionNode"/> that sets the properties of an <see cref="IAstNode"/>.
		/// </summary>
		/// <param name="expression1">An <see cref="Expression{TDelegate}"/> that represents a member of the target <typeparamref name="TAstNode"/> (the collection) to look within for <typeparamref name="TItem"/> instances to set <typeparamref name="TProperty"/> on.</param>
		/// <param name="expression2">An <see cref="Expression{TDelegate}"/> that represents a member of the target <typeparamref name="TItem"/> to set.</param>
		/// <param name="explicitValue">The explicit value to use with the <see cref="ExplicitValueConstructionNode{T}"/>.</param>
		public SetCollectionItemPropertiesExplicitlyConstructionNode(Expression<Func<TAstNode, ICollection<TItem>>> expression1, Expression<Func<TItem, TProperty>> expression2, object explicitValue) {
			if (expression1 == null) throw new ArgumentNullException("expression1");

			// The collection lambda is compiled once here and reused on every update.
			this.propGetter = expression1.Compile();
			// The same explicit value is handed to every item in the collection during updates.
			this.setPropertyNode = new SetPropertyExplicitlyConstructionNode<TItem, TProperty>(expression2, explicitValue);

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
			// No children are listed because the value is fixed, so the form is .set(explicitvalue
			// => Collection.ItemMember).
			result.Append(".set(explicitvalue => ");
			result.Append(this.memberName);
			result.Append(".");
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
				// A null collection is skipped quietly; each item in a non-null one receives the
				// explicit value, and matches are passed along unchanged.
				var items = this.propGetter(targetAstNode);
				if (items != null) {
					foreach (TItem item in items) {
						this.setPropertyNode.UpdatePropertyValue(item, matches);
					}
				}
			}
		}

	}

}
