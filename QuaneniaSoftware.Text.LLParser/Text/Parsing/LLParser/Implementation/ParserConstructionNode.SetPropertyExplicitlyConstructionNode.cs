using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using QuaneniaSoftware.Products.Text.LLParser;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {

	/// <summary>
	/// Represents a simple set property parser construction context node.
	/// </summary>
	internal class SetPropertyExplicitlyConstructionNode<TAstNode, TProperty> : TreePropertyConstructionNodeBase<TAstNode>
		where TAstNode : IAstNode {
		
		/// <summary>
		/// Stays "??" when the member has no name; it appears in error messages and in the EBNF
		/// text.
		/// </summary>
		private string memberName = "??";
		private Action<TAstNode, TProperty> propSetter;
		/// <summary>
		/// The value is converted once, in the constructor, and the same instance is assigned to
		/// every node that gets built.
		/// </summary>
		private TProperty valueToSet;

		/// <summary>
		/// Initializes a new instance of the <see cref="SetPropertyExplicitlyConstructionNode&lt;TAstNode, TProperty&gt;" /> class.
		/// </summary>
		/// <param name="expression">The expression that references a property on AST node to set.</param>
		/// <param name="explicitValue">The explicit value to set the property.</param>
		public SetPropertyExplicitlyConstructionNode(Expression<Func<TAstNode, TProperty>> expression, object explicitValue) {

			// Ensure an expression was specified
			if (expression == null)
				throw new ArgumentNullException("expression");

			// Attempt to retrieve the property name from the expression
			if (expression.Body is MemberExpression) {
				// Only the member name is read here. The checks further on reject any expression
				// that is not a property with a public setter.
				MemberInfo member = ((MemberExpression)expression.Body).Member;
				if ((member != null) && (!string.IsNullOrEmpty(member.Name)))
					memberName = member.Name;
			}

			// Attempt to extract an appropriate setter
			if ((expression.Body is MemberExpression) && (((MemberExpression)expression.Body).Member != null)) {
				MemberInfo member = ((MemberExpression)expression.Body).Member;
				if (member is PropertyInfo) {
					MethodInfo setMethod = ((PropertyInfo)member).GetSetMethod();
					if (setMethod != null) {
						propSetter = (Action<TAstNode, TProperty>)setMethod.CreateDelegate(typeof(Action<TAstNode, TProperty>));
						try {
							// A cast from object only unboxes or converts references. For example,
							// a boxed int given for a long property throws, and that error is
							// reported as an ArgumentException. A null passes for reference types
							// but throws NullReferenceException for value types, which this catch
							// does not handle.
							valueToSet = (TProperty)explicitValue;
						}
						catch (InvalidCastException) {
							throw new ArgumentException(SR.GetString(SRName.ExPropertyConstructionNodeInvalidExplicitValueType, typeof(TAstNode).Name, member.Name, typeof(TProperty).Name, explicitValue), "explicitValue");
						}
					}
					else
						throw new ArgumentException(SR.GetString(SRName.ExPropertyConstructionNodeNoPublicPropertySetter, typeof(TAstNode).Name, member.Name), "expression");
				}
				else
					throw new ArgumentException(SR.GetString(SRName.ExPropertyConstructionNodeNotProperty, typeof(TAstNode).Name, this.memberName), "expression");
			}
			else
				throw new ArgumentException(SR.GetString(SRName.ExPropertyConstructionNodeNotMemberExpression, typeof(TAstNode).Name), "expression");

		}

		/// <summary>
		/// Gets a collection of <see cref="ITreeConstructionNode" /> instances representing child nodes of this node.
		/// </summary>
		/// <value>A collection of <see cref="ITreeConstructionNode" /> instances representing child nodes of this node.</value>
		public override IEnumerable<ITreeConstructionNode> Children {
			// Returns null because the value is fixed and does not depend on any matched child
			// nodes.
			get { return null; }
		}

		/// <summary>
		/// Gets the name of the member that is being set.
		/// </summary>
		/// <value>A <see cref="System.String"/></value>
		public string MemberName {
			get { return this.memberName; }
		}

		/// <summary>
		/// Gets the EBNF representation of this node.
		/// </summary>
		/// <returns>A <see cref="System.String"/> representing the EBNF source.</returns>
		public override string ToEbnfString() {
			StringBuilder result = new StringBuilder();
			result.Append(".set(explicitvalue => ");
			result.Append(this.memberName);
			result.Append(")");
			return result.ToString();
		}

		/// <summary>
		/// Updates the value of a property on an <see cref="IAstNode" /> under construction.
		/// </summary>
		/// <param name="targetAstNode">The <see cref="IAstNode" /> that is being constructed.</param>
		/// <param name="matches">The collection of <see cref="IAstNodeMatch" /> instances.</param>
		public override void UpdatePropertyValue(TAstNode targetAstNode, IAstNodeMatchCollection matches) {
			// Simply set the property explicitly
			this.propSetter(targetAstNode, this.valueToSet);
		}

	}

}
