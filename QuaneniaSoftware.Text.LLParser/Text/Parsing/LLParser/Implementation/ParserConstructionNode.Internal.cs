using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using QuaneniaSoftware.Products.Text.LLParser;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	/// <summary>
	/// Represents a simple set property parser construction context node.
	/// </summary>
	internal class SetPropertyConstructionNode<TAstNode, TProperty> : TreePropertyConstructionNodeBase<TAstNode>
		where TAstNode : IAstNode {
		
		/// <summary>
		/// When false, the target node's offsets are left as they are and only the property value
		/// is set.
		/// </summary>
		private bool canAdjustOffsets = true;
		/// <summary>
		/// Holds the params array given to the constructor; entries may be null and are skipped
		/// wherever values are gathered.
		/// </summary>
		private IEnumerable<ITreeConstructionNode> children;
		/// <summary>
		/// Stays "??" when the expression body has no usable member name; it is used in error
		/// messages and in the EBNF text.
		/// </summary>
		private string memberName = "??";
		private TreeConstructionNodeProcessor processor;
		private Action<TAstNode, TProperty> propSetter;

		/// <summary>
		/// Initializes a new instance of the <see cref="SetPropertyConstructionNode&lt;TAstNode, TProperty&gt;" /> class.
		/// </summary>
		/// <param name="expression">The expression that references a property on AST node to set.</param>
		/// <param name="children">initialization</param>
		public SetPropertyConstructionNode(Expression<Func<TAstNode, TProperty>> expression, params ITreeConstructionNode[] children) {

			// Ensure an expression was specified
			if (expression == null)
				throw new ArgumentNullException("expression");

			// Stored before the expression is checked, so a later throw leaves a half-built
			// instance that nobody can reach.
			this.children = children;

			// Attempt to retrieve the property name from the expression
			if (expression.Body is MemberExpression) {
				MemberInfo member = ((MemberExpression)expression.Body).Member;
				if ((member != null) && (!string.IsNullOrEmpty(member.Name)))
					memberName = member.Name;
			}

			// Attempt to extract an appropriate setter
			if ((expression.Body is MemberExpression) && (((MemberExpression)expression.Body).Member != null)) {
				// Only a property with a public setter is accepted, because the setter becomes a
				// strongly typed delegate that is called once for every node built.
				MemberInfo member = ((MemberExpression)expression.Body).Member;
				if (member is PropertyInfo) {
					MethodInfo setMethod = ((PropertyInfo)member).GetSetMethod();
					if (setMethod != null)
						propSetter = (Action<TAstNode, TProperty>)setMethod.CreateDelegate(typeof(Action<TAstNode, TProperty>));
					else
						throw new ArgumentException(SR.GetString(SRName.ExPropertyConstructionNodeNoPublicPropertySetter, typeof(TAstNode).Name, member.Name), "expression");
				}
				else
					throw new ArgumentException(SR.GetString(SRName.ExPropertyConstructionNodeNotProperty, typeof(TAstNode).Name, this.memberName), "expression");
			}
			else
				throw new ArgumentException(SR.GetString(SRName.ExPropertyConstructionNodeNotMemberExpression, typeof(TAstNode).Name), "expression");

			// Attempt to identify an appropriate processor based on the property type
			if (typeof(TProperty) == typeof(string))
				this.processor = this.ProcessString;
			else if (typeof(TProperty) == typeof(int))
				this.processor = this.ProcessInteger;
			else if (typeof(TProperty) == typeof(bool))
				this.processor = this.ProcessBoolean;
			else if (typeof(TProperty).IsSubclassOf(typeof(Enum))) {
				// A type marked with FlagsAttribute ORs every matched value together, while any
				// other enumeration takes only the first value that matches.
				bool isFlags = typeof(TProperty).GetTypeInfo().CustomAttributes.Any(ca => ca.AttributeType == typeof(FlagsAttribute));
				this.processor = (isFlags ? new TreeConstructionNodeProcessor(this.ProcessFlagsEnum) : new TreeConstructionNodeProcessor(this.ProcessEnum));
			}
			else if (typeof(IAstNode).IsAssignableFrom(typeof(TProperty)))
				this.processor = this.ProcessAstNode;

			// Supported property types are string, int, bool, enumerations and IAstNode-compatible
			// types; any other type fails here, while the grammar is being built, and never during
			// a parse.
			if (this.processor == null)
				throw new ArgumentException(SR.GetString(SRName.ExPropertyConstructionNodeInvalidPropertyType, typeof(TAstNode).Name, this.memberName, typeof(TProperty).FullName), "expression");

		}

		/// <summary>
		/// Processes an AST node.
		/// </summary>
		/// <param name="targetAstNode">The <see cref="IAstNode" /> that is being constructed.</param>
		/// <param name="matches">The collection of <see cref="IAstNodeMatch" /> instances.</param>
		private void ProcessAstNode(TAstNode targetAstNode, IAstNodeMatchCollection matches) {

			// Find an AST node identified by a child node
			IAstNode newNode = null;
			// Children are tried in order, and the first one that yields a node wins. Offsets are
			// widened only for children up to and including that one.
			foreach (ITreeConstructionNode child in children) {
				if (child != null) {
					IAstNode matchedNode = child.CreateNode(matches);
					if (matchedNode != null) {

						// Adjust offsets
						if (this.canAdjustOffsets) {
							// The target's span only ever grows: the start moves to the smallest
							// start seen and the end moves to the largest end seen. For example, a
							// target spanning 10–20 and a match spanning 5–15 give 5–20.
							if ((matchedNode.StartOffset.HasValue) && ((!targetAstNode.StartOffset.HasValue) || (matchedNode.StartOffset.Value < targetAstNode.StartOffset.Value)))
								targetAstNode.StartOffset = matchedNode.StartOffset;
							if ((matchedNode.EndOffset.HasValue) && ((!targetAstNode.EndOffset.HasValue) || (matchedNode.EndOffset.Value > targetAstNode.EndOffset.Value)))
								targetAstNode.EndOffset = matchedNode.EndOffset;
						}

						// Select an appropriate AST node
						if (child.IsList) {
							// A list child whose node has no children, or only null children, is
							// passed over so the next child can be tried.
							if (!matchedNode.HasChildren)
								continue;
							// Only the first item of a list is used as the property value.
							foreach(var item in matchedNode.Children) {
								newNode = item;
								break;
							}
							if (newNode == null)
								continue;
						}
						else
							newNode = matchedNode;

						// We found an AST node to process
						break;

					}
				}
			}

			// Set the value on the node
			if (newNode != null)
				this.propSetter(targetAstNode, (TProperty)(object)newNode);

		}

		/// <summary>
		/// Processes a Boolean property value.
		/// </summary>
		/// <param name="targetAstNode">The <see cref="IAstNode" /> that is being constructed.</param>
		/// <param name="matches">The collection of <see cref="IAstNodeMatch" /> instances.</param>
		private void ProcessBoolean(TAstNode targetAstNode, IAstNodeMatchCollection matches) {

			// Build up the value
			bool? value = null;
			// Every child contributes, and the values are ORed: the first value that parses sets
			// the result, and after that only true can change it. For example, "false", "true"
			// gives true.
			foreach (ITreeConstructionNode child in children) {
				if (child != null) {
					IAstNode newNode = child.CreateNode(matches);
					if (newNode != null) {

						// Adjust offsets
						if (this.canAdjustOffsets) {
							if ((newNode.StartOffset.HasValue) && ((!targetAstNode.StartOffset.HasValue) || (newNode.StartOffset.Value < targetAstNode.StartOffset.Value)))
								targetAstNode.StartOffset = newNode.StartOffset;
							if ((newNode.EndOffset.HasValue) && ((!targetAstNode.EndOffset.HasValue) || (newNode.EndOffset.Value > targetAstNode.EndOffset.Value)))
								targetAstNode.EndOffset = newNode.EndOffset;
						}

						// Add the value of the node(s) to the aggregate of the value
						if (child.IsList) {
							if (newNode.HasChildren) {
								foreach (IAstNode childNode in newNode.Children) {
									if (childNode != null) {
										bool childValue;
										// Text that does not parse as a Boolean is ignored rather
										// than treated as false.
										if (bool.TryParse(childNode.Value, out childValue)) {
											if (value == null)
												value = childValue;
											else if (childValue)
												value = true;
										}
									}
								}
							}
						}
						else
							if (newNode.Value != null) {
								bool childValue;
								if (bool.TryParse(newNode.Value, out childValue)) {
									if (value == null)
										value = childValue;
									else if (childValue)
										value = true;
								}
							}

					}
				}
			}

			// Set the value on the node
			if (value.HasValue)
				this.propSetter(targetAstNode, (TProperty)(object)value.Value);

		}

		/// <summary>
		/// Processes an enumeration property value.
		/// </summary>
		/// <param name="targetAstNode">The <see cref="IAstNode" /> that is being constructed.</param>
		/// <param name="matches">The collection of <see cref="IAstNodeMatch" /> instances.</param>
		private void ProcessEnum(TAstNode targetAstNode, IAstNodeMatchCollection matches) {

			// Find an AST node identified by a child node
			int? intValue = null;
			// The first child that yields a defined name or value of the enumeration wins; the
			// remaining children are not evaluated at all.
			foreach (ITreeConstructionNode child in children) {
				if (child != null) {
					IAstNode matchedNode = child.CreateNode(matches);
					if (matchedNode != null) {

						// Adjust offsets
						if (this.canAdjustOffsets) {
							if ((matchedNode.StartOffset.HasValue) && ((!targetAstNode.StartOffset.HasValue) || (matchedNode.StartOffset.Value < targetAstNode.StartOffset.Value)))
								targetAstNode.StartOffset = matchedNode.StartOffset;
							if ((matchedNode.EndOffset.HasValue) && ((!targetAstNode.EndOffset.HasValue) || (matchedNode.EndOffset.Value > targetAstNode.EndOffset.Value)))
								targetAstNode.EndOffset = matchedNode.EndOffset;
						}

						// Select an appropriate AST node
						if (child.IsList) {
							if (!matchedNode.HasChildren)
								continue;
							foreach (IAstNode item in matchedNode.Children) {
								// Enum.IsDefined is case-sensitive, but Enum.Parse is told to
								// ignore case, so a name only passes if its case matches exactly.
								if ((item != null) && (item.Value != null) && Enum.IsDefined(typeof(TProperty), item.Value)) {
									// The cast to int assumes the enumeration's underlying type is
									// int; another underlying type would throw here.
									intValue = (int)Enum.Parse(typeof(TProperty), item.Value, true);
									break;
								}
							}
							if (intValue == null)
								continue;
						}
						else if ((matchedNode.Value != null) && Enum.IsDefined(typeof(TProperty), matchedNode.Value))
							intValue = (int)Enum.Parse(typeof(TProperty), matchedNode.Value, true);
						else
							continue;

						// We found an AST node to process
						break;

					}
				}
			}

			// Set the value on the node
			if (intValue.HasValue)
				this.propSetter(targetAstNode, (TProperty)(object)intValue.Value);

		}

		/// <summary>
		/// Processes a flags enumeration property value.
		/// </summary>
		/// <param name="targetAstNode">The <see cref="IAstNode" /> that is being constructed.</param>
		/// <param name="matches">The collection of <see cref="IAstNodeMatch" /> instances.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void ProcessFlagsEnum(TAstNode targetAstNode, IAstNodeMatchCollection matches) {

			// Build up the value
			int? intValue = null;
			// Every child and every list item adds its bits. For example, Read=1 and Write=2 give
			// 3. Enum.IsDefined rejects combined text such as "Read, Write", so each flag must be
			// matched on its own.
			foreach (ITreeConstructionNode child in children) {
				if (child != null) {
					IAstNode newNode = child.CreateNode(matches);
					if (newNode != null) {

						// Adjust offsets
						if (this.canAdjustOffsets) {
							if ((newNode.StartOffset.HasValue) && ((!targetAstNode.StartOffset.HasValue) || (newNode.StartOffset.Value < targetAstNode.StartOffset.Value)))
								targetAstNode.StartOffset = newNode.StartOffset;
							if ((newNode.EndOffset.HasValue) && ((!targetAstNode.EndOffset.HasValue) || (newNode.EndOffset.Value > targetAstNode.EndOffset.Value)))
								targetAstNode.EndOffset = newNode.EndOffset;
						}

						// Add the value of the node(s) to the aggregate of the value
						if (child.IsList) {
							if (newNode.HasChildren) {
								foreach (IAstNode childNode in newNode.Children) {
									if ((childNode != null) && (childNode.Value != null) && Enum.IsDefined(typeof(TProperty), childNode.Value)) {
										int childValue = (int)Enum.Parse(typeof(TProperty), childNode.Value, true);
										if (intValue.HasValue)
											intValue |= childValue;
										else
											intValue = childValue;
									}
								}
							}
						}
						else
							if ((newNode.Value != null) && Enum.IsDefined(typeof(TProperty), newNode.Value)) {
								int childValue = (int)Enum.Parse(typeof(TProperty), newNode.Value, true);
								if (intValue.HasValue)
									intValue |= childValue;
								else
									intValue = childValue;
							}

					}
				}
			}

			// Set the value on the node
			if (intValue.HasValue)
				this.propSetter(targetAstNode, (TProperty)(object)intValue.Value);

		}

		/// <summary>
		/// Processes an integer property value.
		/// </summary>
		/// <param name="targetAstNode">The <see cref="IAstNode" /> that is being constructed.</param>
		/// <param name="matches">The collection of <see cref="IAstNodeMatch" /> instances.</param>
		private void ProcessInteger(TAstNode targetAstNode, IAstNodeMatchCollection matches) {

			// Build up the value
			int? intValue = null;
			// Every value that parses is summed: list items "2" and "3" give 5. The addition is
			// unchecked, so a sum that overflows wraps around. Values that do not parse are
			// skipped.
			foreach (ITreeConstructionNode child in children) {
				if (child != null) {
					IAstNode newNode = child.CreateNode(matches);
					if (newNode != null) {

						// Adjust offsets
						if (this.canAdjustOffsets) {
							if ((newNode.StartOffset.HasValue) && ((!targetAstNode.StartOffset.HasValue) || (newNode.StartOffset.Value < targetAstNode.StartOffset.Value)))
								targetAstNode.StartOffset = newNode.StartOffset;
							if ((newNode.EndOffset.HasValue) && ((!targetAstNode.EndOffset.HasValue) || (newNode.EndOffset.Value > targetAstNode.EndOffset.Value)))
								targetAstNode.EndOffset = newNode.EndOffset;
						}

						// Add the value of the node(s) to the aggregate of the value
						if (child.IsList) {
							if (newNode.HasChildren) {
								foreach (IAstNode childNode in newNode.Children) {
									if (childNode != null) {
										int childValue;
										if (int.TryParse(childNode.Value, out childValue)) {
											if (intValue.HasValue)
												intValue += childValue;
											else
												intValue = childValue;
										}
									}
								}
							}
						}
						else {
							int childValue;
							if (int.TryParse(newNode.Value, out childValue)) {
								if (intValue.HasValue)
									intValue += childValue;
								else
									intValue = childValue;
							}
						}

					}
				}
			}

			// Set the value on the node
			if (intValue.HasValue)
				this.propSetter(targetAstNode, (TProperty)(object)intValue.Value);

		}

		/// <summary>
		/// Processes a string property value.
		/// </summary>
		/// <param name="targetAstNode">The <see cref="IAstNode" /> that is being constructed.</param>
		/// <param name="matches">The collection of <see cref="IAstNodeMatch" /> instances.</param>
		private void ProcessString(TAstNode targetAstNode, IAstNodeMatchCollection matches) {

			// Build up the value
			string value = null;
			// Values are concatenated in order with no separator, so "a", "b" gives "ab". Null
			// values add nothing, but a null first value leaves the result still null.
			foreach (ITreeConstructionNode child in children) {
				if (child != null) {
					IAstNode newNode = child.CreateNode(matches);
					if (newNode != null) {

						// Adjust offsets
						if (this.canAdjustOffsets) {
							if ((newNode.StartOffset.HasValue) && ((!targetAstNode.StartOffset.HasValue) || (newNode.StartOffset.Value < targetAstNode.StartOffset.Value)))
								targetAstNode.StartOffset = newNode.StartOffset;
							if ((newNode.EndOffset.HasValue) && ((!targetAstNode.EndOffset.HasValue) || (newNode.EndOffset.Value > targetAstNode.EndOffset.Value)))
								targetAstNode.EndOffset = newNode.EndOffset;
						}

						// Add the value of the node(s) to the aggregate of the value
						if (child.IsList) {
							if (newNode.HasChildren) {
								foreach (IAstNode childNode in newNode.Children) {
									if (childNode != null) {
										if (value == null)
											value = childNode.Value;
										else
											value += childNode.Value;
									}
								}
							}
						}
						else
							if (value == null)
								value = newNode.Value;
							else
								value += newNode.Value;

					}
				}
			}

			// Set the value on the node
			if (value != null)
				this.propSetter(targetAstNode, (TProperty)(object)value);

		}

		/// <summary>
		/// Gets a collection of <see cref="ITreeConstructionNode" /> instances representing child nodes of this node.
		/// </summary>
		/// <value>A collection of <see cref="ITreeConstructionNode" /> instances representing child nodes of this node.</value>
		public override System.Collections.Generic.IEnumerable<ITreeConstructionNode> Children {
			get { return this.children; }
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
			// Return the set expression
			var result = new System.Text.StringBuilder();
			result.Append(".set(");
			// A null child still takes a separator slot, so it shows up as an empty entry between
			// commas.
			if (this.Children != null) {
				bool isFirst = true;
				foreach (ITreeConstructionNode child in this.Children) {
					if (isFirst)
						isFirst = false;
					else
						result.Append(", ");
					if (child != null)
						result.Append(child.ToEbnfString());
				}
			}
			// The output looks like ".set(child1, child2 => Name)".
			result.Append(" => ");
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

			// Process the property value
			if (this.children != null)
				this.processor(targetAstNode, matches);

		}

		/// <summary>
		/// Gets or sets a value indicating whether child node offsets can automatically be adjusted on the parent based on inclusion of child nodes.
		/// </summary>
		/// <value>
		///		<c>true</c> if child node offsets can automatically be adjusted on the parent based on inclusion of child nodes; otherwise, <c>false</c>.
		/// </value>
		public bool CanAdjustOffsets {
			get { return this.canAdjustOffsets; }
			set { this.canAdjustOffsets = value; }
		}

		/// <summary>
		/// Represents a method used to update a property on the <typeparamref name="TAstNode"/>.
		/// </summary>
		private delegate void TreeConstructionNodeProcessor(TAstNode targetAstNode, IAstNodeMatchCollection matches);

	}

}
