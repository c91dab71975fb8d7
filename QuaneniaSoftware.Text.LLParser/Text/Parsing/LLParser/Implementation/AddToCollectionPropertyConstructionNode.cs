using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using QuaneniaSoftware.Products.Text.LLParser;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {

	/// <summary>
	/// Represents a node that tells how a property option should be adding to a collection.
	/// </summary>
	/// <typeparam name="TAstNode">The type of node available in the expressions.</typeparam>
	/// <typeparam name="TItem">The type of item in the collection to update.</typeparam>
	internal class AddToCollectionPropertyConstructionNode<TAstNode, TItem> : TreePropertyConstructionNodeBase<TAstNode> where TAstNode : IAstNode {

		delegate void TreeConstructionNodeProcessor(TAstNode targetAstNode, IAstNodeMatchCollection matches);

		private IEnumerable<ITreeConstructionNode> children;
		/// <summary>
		/// Stays "??" when the expression body is not a plain member access, so ToEbnfString and
		/// the type error message still have a name.
		/// </summary>
		private string memberName = "??";
		private TreeConstructionNodeProcessor processor;
		private Func<TAstNode, ICollection<TItem>> propGetter;

		/// <summary>
		/// Initializes a new instance of the <see cref="AddToCollectionPropertyConstructionNode{TAstNode,TItem}"/> class.
		/// </summary>
		/// <param name="expression">The property getter expression.</param>
		/// <param name="children">An array of <see cref="ITreeConstructionNode"/> instances that may add an item to the collection.</param>
		/// <exception cref="ArgumentNullException"><paramref name="expression"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentException"><paramref name="expression"/> represents a property with the wrong type.</exception>
		public AddToCollectionPropertyConstructionNode(Expression<Func<TAstNode, ICollection<TItem>>> expression, params ITreeConstructionNode[] children) {
			if (expression == null)
				throw new ArgumentNullException("expression");

			this.children = children;
			// Compiled once here so each update calls a delegate instead of walking the expression
			// tree.
			this.propGetter = expression.Compile();
			
			// Build the member name from the expression
			var memberExpression = expression.Body as MemberExpression;
			if ((memberExpression != null) && (memberExpression.Member != null) && (!String.IsNullOrEmpty(memberExpression.Member.Name)))
				this.memberName = memberExpression.Member.Name;
			
			// Setup the appropriate update action based on the expression
			if (typeof(TItem) == typeof(String))
				this.processor = ProcessStringList;
			else if (typeof(TItem) == typeof(int))
				this.processor = ProcessIntegerList;
			else if (typeof(TItem) == typeof(bool))
				this.processor = ProcessBooleanList;
			else if (typeof(IAstNode).IsAssignableFrom(typeof(TItem)))
				this.processor = ProcessAstNodeList;
			else throw new ArgumentException(SR.GetString(SRName.ExPropertyConstructionNodeInvalidPropertyType, typeof(TAstNode).Name, this.memberName, typeof(TItem).FullName), "expression");
		}
		
		/// <summary>
		/// Processes an AST node list.
		/// </summary>
		/// <param name="targetAstNode">The <typeparamref name="TAstNode"/> to update.</param>
		/// <param name="matches">A collection of matches.</param>
		private void ProcessAstNodeList(TAstNode targetAstNode, IAstNodeMatchCollection matches) {
			// A null collection on the target is skipped silently, leaving the node's offsets
			// unchanged as well.
			var collection = this.propGetter(targetAstNode);
			if (collection == null)
				return;

			IAstNode childAstNode;
			foreach (var child in this.children) {
				if (child != null) {

					childAstNode = child.CreateNode(matches);
					if (childAstNode != null) {

						// Update targetAstNode's start offset (if needed)
						if (childAstNode.StartOffset != null) {
							// Widens the target's span to cover the child. For example a target at
							// 10..20 and a child at 5..12 gives 5..20. A child without offsets
							// leaves that side as it is.
							if ((targetAstNode.StartOffset == null) || (childAstNode.StartOffset.Value < targetAstNode.StartOffset.Value))
								targetAstNode.StartOffset = childAstNode.StartOffset;
						}

						// Update targetAstNode's end offset (if needed)
						if (childAstNode.EndOffset != null) {
							if ((targetAstNode.EndOffset == null) || (childAstNode.EndOffset.Value > targetAstNode.EndOffset.Value))
								targetAstNode.EndOffset = childAstNode.EndOffset;
						}

						// A list child is flattened: its own children are added one by one and the
						// child node itself is never added.
						if (child.IsList) {
							// Add child's children to collection
							if (childAstNode.HasChildren) {
								foreach (IAstNode astNode in childAstNode.Children) {
									if (astNode != null)
										collection.Add((TItem)astNode);
								}
							}
						} else {
							// Add child to collection
							collection.Add((TItem)childAstNode);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Processes a boolean list.
		/// </summary>
		/// <param name="targetAstNode">The <typeparamref name="TAstNode"/> to update.</param>
		/// <param name="matches">A collection of matches.</param>
		private void ProcessBooleanList(TAstNode targetAstNode, IAstNodeMatchCollection matches) {
			var collection = (ICollection<bool>)this.propGetter(targetAstNode);
			if (collection == null)
				return;

			IAstNode childAstNode;
			bool value;
			foreach (var child in this.children) {
				if (child != null) {

					childAstNode = child.CreateNode(matches);
					if (childAstNode != null) {

						// Update targetAstNode's start offset (if needed)
						if (childAstNode.StartOffset != null) {
							if ((targetAstNode.StartOffset == null) || (childAstNode.StartOffset.Value < targetAstNode.StartOffset.Value))
								targetAstNode.StartOffset = childAstNode.StartOffset;
						}

						// Update targetAstNode's end offset (if needed)
						if (childAstNode.EndOffset != null) {
							if ((targetAstNode.EndOffset == null) || (childAstNode.EndOffset.Value > targetAstNode.EndOffset.Value))
								targetAstNode.EndOffset = childAstNode.EndOffset;
						}

						if (child.IsList) {
							// Add child's children to collection
							if (childAstNode.HasChildren) {
								foreach (IAstNode astNode in childAstNode.Children) {
									// Text that does not parse as a boolean is dropped without
									// error, but the span has already been widened for it.
									if ((astNode != null) && (Boolean.TryParse(astNode.Value, out value)))
										collection.Add(value);
								}
							}
						} else {
							// Add child to collection
							if (Boolean.TryParse(childAstNode.Value, out value))
								collection.Add(value);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Processes an integer list.
		/// </summary>
		/// <param name="targetAstNode">The <typeparamref name="TAstNode"/> to update.</param>
		/// <param name="matches">A collection of matches.</param>
		private void ProcessIntegerList(TAstNode targetAstNode, IAstNodeMatchCollection matches) {
			var collection = (ICollection<int>)this.propGetter(targetAstNode);
			if (collection == null)
				return;

			IAstNode childAstNode;
			int value;
			foreach (var child in this.children) {
				if (child != null) {

					childAstNode = child.CreateNode(matches);
					if (childAstNode != null) {

						// Update targetAstNode's start offset (if needed)
						if (childAstNode.StartOffset != null) {
							if ((targetAstNode.StartOffset == null) || (childAstNode.StartOffset.Value < targetAstNode.StartOffset.Value))
								targetAstNode.StartOffset = childAstNode.StartOffset;
						}

						// Update targetAstNode's end offset (if needed)
						if (childAstNode.EndOffset != null) {
							if ((targetAstNode.EndOffset == null) || (childAstNode.EndOffset.Value > targetAstNode.EndOffset.Value))
								targetAstNode.EndOffset = childAstNode.EndOffset;
						}

						if (child.IsList) {
							// Add child's children to collection
							if (childAstNode.HasChildren) {
								foreach (IAstNode astNode in childAstNode.Children) {
									// Values that fail Int32.TryParse, including ones out of range
									// like "99999999999", are dropped silently; the span still
									// grows.
									if ((astNode != null) && (Int32.TryParse(astNode.Value, out value)))
										collection.Add(value);
								}
							}
						} else {
							// Add child to collection
							if (Int32.TryParse(childAstNode.Value, out value))
								collection.Add(value);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Processes a string list.
		/// </summary>
		/// <param name="targetAstNode">The <typeparamref name="TAstNode"/> to update.</param>
		/// <param name="matches">A collection of matches.</param>
		private void ProcessStringList(TAstNode targetAstNode, IAstNodeMatchCollection matches) {
			var collection = (ICollection<string>)this.propGetter(targetAstNode);
			if (collection == null)
				return;

			IAstNode childAstNode;
			foreach (var child in this.children) {
				if (child != null) {

					childAstNode = child.CreateNode(matches);
					if (childAstNode != null) {

						// Update targetAstNode's start offset (if needed)
						if (childAstNode.StartOffset != null) {
							if ((targetAstNode.StartOffset == null) || (childAstNode.StartOffset.Value < targetAstNode.StartOffset.Value))
								targetAstNode.StartOffset = childAstNode.StartOffset;
						}

						// Update targetAstNode's end offset (if needed)
						if (childAstNode.EndOffset != null) {
							if ((targetAstNode.EndOffset == null) || (childAstNode.EndOffset.Value > targetAstNode.EndOffset.Value))
								targetAstNode.EndOffset = childAstNode.EndOffset;
						}

						if (child.IsList) {
							// Add child's children to collection
							if (childAstNode.HasChildren) {
								foreach (IAstNode astNode in childAstNode.Children) {
									// Null entries are skipped, but a node whose Value is null is
									// still added as a null string.
									if (astNode != null)
										collection.Add(astNode.Value);
								}
							}
						} else {
							// Add child to collection
							collection.Add(childAstNode.Value);
						}
					}
				}
			}
		}
		
		#region TreePropertyConstructionNodeBase — Overridden Base Implementation

		#region Children

		/// <summary>
		/// Gets an enumerable collection of child nodes.
		/// </summary>
		/// <value>An enumerable collection of child nodes.</value>
		public override IEnumerable<ITreeConstructionNode> Children {
			get { return this.children; }
		}

		#endregion

		#region ToEbnfString

		/// <summary>
		/// Serializes the node and its children to a string that is parsable in the context of its node type.
		/// </summary>
		/// <returns>A string that is parsable in the context of its node type.</returns>
		public override string ToEbnfString() {
			var result = new StringBuilder();
			
			// Output has the form ".add(a, b => Name)". A null child still gets its separator, so
			// "a, " can appear with nothing after it.
			result.Append(".add(");
			
			if (this.Children != null) {
				var first = true;
				foreach (var child in this.Children) {
					if (first)
						first = false;
					else
						result.Append(", ");
					if (child != null)
						result.Append(child.ToEbnfString());
				}
			}

			result.Append(" => ");
			result.Append(this.memberName);
			result.Append(")");
			
			return result.ToString();
		}

		#endregion
		
		#region UpdatePropertyValue

		/// <summary>
		/// Updates the value of a property in the tree.
		/// </summary>
		/// <param name="targetAstNode">The <typeparamref name="TAstNode"/> to update.</param>
		/// <param name="matches">A <see cref="IAstNodeMatchCollection"/> containing the matches.</param>
		public override void UpdatePropertyValue(TAstNode targetAstNode, IAstNodeMatchCollection matches) {
			// With a null children array nothing is updated, not even the target's offsets.
			if (this.children != null)
				this.processor(targetAstNode, matches);
		}

		#endregion

		#endregion
	}

}
