using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using QuaneniaSoftware.Products.Text.LLParser;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation
{
	/// <summary>
	/// Provides an <see cref="ITreeConstructionNode"/> that appends content to a <see cref="IAstNode"/> property.
	/// </summary>
	internal class AppendToPropertyConstructionNode<TAstNode, TProperty> : TreePropertyConstructionNodeBase<TAstNode>
		where TAstNode : IAstNode {

		/// <summary>
		/// Represents a method that updates a property value.
		/// </summary>
		/// <param name="targetAstNode">The target <see cref="IAstNode"/> to update.</param>
		/// <param name="matches">The <see cref="IAstNodeMatchCollection"/> from which to extract matching nodes.</param>
		private delegate void TreeConstructionNodeProcessor(TAstNode targetAstNode, IAstNodeMatchCollection matches);

		// Privates
		private IEnumerable<ITreeConstructionNode> children;
		/// <summary>
		/// Placeholder shown by ToEbnfString when the expression body has no usable member name.
		/// </summary>
		private string memberName = "??";
		private TreeConstructionNodeProcessor processor;
		private Func<TAstNode, TProperty> propGetter;
		private Action<TAstNode, TProperty> propSetter;

		/// <summary>
		/// Returns the immediate children of the current node.
		/// </summary>
		/// <value>An <see cref="IEnumerable{ITreeConstructionNode}"/> containing the immediate children.</value>
		public override IEnumerable<ITreeConstructionNode> Children {
			get { return this.children; }
		}

		/// <summary>
		/// Returns the name for the member.
		/// </summary>
		/// <value>The member name.</value>
		public string MemberName {
			get { return memberName; }
		}

		/// <summary>
		/// Provides an <see cref="ITreeConstructionNode"/> that appends properties of an existing <see cref="IAstNode"/>.
		/// </summary>
		/// <param name="expression">An <see cref="Expression{TDelegate}"/> that represents a member of the target <typeparamref name="TAstNode"/> to set.</param>
		/// <param name="children">Any available child <see cref="ITreeConstructionNode"/> instances.</param>
		public AppendToPropertyConstructionNode(Expression<Func<TAstNode, TProperty>> expression, params ITreeConstructionNode[] children) {
			// Only the expression itself is checked here; a null or empty children array is
			// accepted and simply makes UpdatePropertyValue do nothing.
			if (expression == null) throw new ArgumentNullException("expression");

			this.children = children;

			// Only a direct member access such as x => x.Name is accepted; a conversion or method
			// call in the body leaves memberExpression null and throws below.
			MemberExpression memberExpression = expression.Body as MemberExpression;
			if ((memberExpression != null) && (memberExpression.Member != null) && (!string.IsNullOrEmpty(memberExpression.Member.Name))) memberName = memberExpression.Member.Name;

			if ((memberExpression != null) && (memberExpression.Member != null)) {
				PropertyInfo property = memberExpression.Member as PropertyInfo;
				if (property != null) {
					// GetGetMethod and GetSetMethod return only public accessors, so a property
					// with a private getter or setter is rejected even if it exists.
					MethodInfo propertyGetter = property.GetGetMethod();
					if (propertyGetter != null)
						this.propGetter = (Func<TAstNode, TProperty>)propertyGetter.CreateDelegate(typeof(Func<TAstNode, TProperty>));
					else throw new ArgumentException(SR.GetString(SRName.ExPropertyConstructionNodeNoPublicPropertyGetter, typeof(TAstNode).Name, property.Name), "expression");
					MethodInfo propertySetter = property.GetSetMethod();
					if (propertySetter != null)
						this.propSetter = (Action<TAstNode, TProperty>)propertySetter.CreateDelegate(typeof(Action<TAstNode, TProperty>));
					else throw new ArgumentException(SR.GetString(SRName.ExPropertyConstructionNodeNoPublicPropertySetter, typeof(TAstNode).Name, property.Name), "expression");
				}
				else throw new ArgumentException(SR.GetString(SRName.ExPropertyConstructionNodeNotProperty, typeof(TAstNode).Name, memberName), "expression");
			}
			else throw new ArgumentException(SR.GetString(SRName.ExPropertyConstructionNodeNotMemberExpression, typeof(TAstNode).Name), "expression");

			// Set the processor
			if (typeof(TProperty) == typeof(string)) this.processor = ProcessString;
			else if (typeof(TProperty) == typeof(int)) this.processor = ProcessInteger;
			else if (typeof(TProperty) == typeof(bool)) this.processor = ProcessBoolean;
			else if (typeof(TProperty).IsSubclassOf(typeof(Enum))) {
				// A plain enum falls through with a null processor and is rejected below, since
				// OR-merging only makes sense for flags.
				if (typeof(TProperty).GetTypeInfo().CustomAttributes.Any(ca => ca.AttributeType == typeof(FlagsAttribute)))
					this.processor = ProcessFlagsEnum;
				else
					this.processor = null;
			}

			// Check for invalid expression that doesn't set one of the above supported types
			if (this.processor == null)
				throw new ArgumentException(SR.GetString(SRName.ExPropertyConstructionNodeInvalidPropertyType, typeof(TAstNode).Name, memberName, typeof(TProperty).FullName), "expression");		
		}

		/// <summary>
		/// Performs logic to process the boolean data to the target <typeparamref name="TAstNode"/> and its properties.
		/// </summary>
		/// <param name="targetAstNode">The target <typeparamref name="TAstNode"/> to process.</param>
		/// <param name="matches">The <see cref="IAstNodeMatchCollection"/> to process.</param>
		private void ProcessBoolean(TAstNode targetAstNode, IAstNodeMatchCollection matches) {
			bool? boolToSet = null;

			// Children are visited in order, which matters for strings because their values are
			// concatenated in this order.
			foreach (ITreeConstructionNode node in this.children) {
				if (node != null) {
					IAstNode astNode = node.CreateNode(matches);
					if (astNode != null) {
						// Update source offsets
						if ((astNode.StartOffset.HasValue) && ((!targetAstNode.StartOffset.HasValue) || (astNode.StartOffset.Value < targetAstNode.StartOffset.Value))) targetAstNode.StartOffset = astNode.StartOffset;
						// Offsets only ever widen the target span: the smallest start and largest
						// end seen win, and missing offsets on a child are ignored.
						if ((astNode.EndOffset.HasValue) && ((!targetAstNode.EndOffset.HasValue) || (astNode.EndOffset.Value > targetAstNode.EndOffset.Value))) targetAstNode.EndOffset = astNode.EndOffset;

						// A list node contributes the values of its immediate children instead of
						// its own value; deeper descendants are not visited.
						if (node.IsList) {
							if (astNode.HasChildren) {
								foreach (IAstNode childNode in astNode.Children) {
									if (childNode != null) {
										bool setProp;
										// Values that do not parse as true or false are skipped
										// rather than treated as false.
										if (bool.TryParse(childNode.Value, out setProp)) {
											if (boolToSet != null)
												boolToSet = (boolToSet.Value) || setProp;
											else
												boolToSet = setProp;
										}
									}
								}
							}
						}
						else {
							bool setProp;
							if (bool.TryParse(astNode.Value, out setProp)) {
								if (boolToSet != null)
									boolToSet = (boolToSet.Value) || setProp;
								else
									boolToSet = setProp;
							}
						}
					}
				}
			}

			// When nothing parsed, the property is left untouched, so the existing value is not
			// reset to false.
			if (boolToSet != null) {
				object currentValue = this.propGetter(targetAstNode);
				// The result is ORed with the current value, so a true already on the node stays
				// true even if every parsed value is false.
				object newProp = (bool)currentValue | boolToSet.Value;
				this.propSetter(targetAstNode, (TProperty)newProp);
			}
		}

		/// <summary>
		/// Performs logic to process the enumeration flags data to the target <typeparamref name="TAstNode"/> and its properties.
		/// </summary>
		/// <param name="targetAstNode">The target <typeparamref name="TAstNode"/> to process.</param>
		/// <param name="matches">The <see cref="IAstNodeMatchCollection"/> to process.</param>
		private void ProcessFlagsEnum(TAstNode targetAstNode, IAstNodeMatchCollection matches) {
			int? flagsToSet = null;

			foreach (ITreeConstructionNode node in this.children) {
				if (node != null) {
					IAstNode astNode = node.CreateNode(matches);
					if (astNode != null) {
						// Update source offsets
						if ((astNode.StartOffset.HasValue) && ((!targetAstNode.StartOffset.HasValue) || (astNode.StartOffset.Value < targetAstNode.StartOffset.Value))) targetAstNode.StartOffset = astNode.StartOffset;
						if ((astNode.EndOffset.HasValue) && ((!targetAstNode.EndOffset.HasValue) || (astNode.EndOffset.Value > targetAstNode.EndOffset.Value))) targetAstNode.EndOffset = astNode.EndOffset;

						if (node.IsList) {
							if (astNode.HasChildren) {
								foreach (IAstNode childNode in astNode.Children) {
									// Enum.IsDefined matches names case-sensitively, so although
									// Parse ignores case, only exact names or defined numeric
									// strings get through; combined names like "A, B" are not
									// defined and are skipped.
									if ((childNode != null) && (childNode.Value != null) && Enum.IsDefined(typeof(TProperty), childNode.Value)) {
										// The cast to int assumes an int-backed enum; another
										// underlying type makes this unboxing throw.
										int flagValue = (int)Enum.Parse(typeof(TProperty), childNode.Value, true);
										if (flagsToSet != null)
											flagsToSet = flagsToSet | flagValue;
										else
											flagsToSet = flagValue;
									}
								}
							}
						}
						else {
							if ((astNode.Value != null) && Enum.IsDefined(typeof(TProperty), astNode.Value)) {
								int flagValue = (int)Enum.Parse(typeof(TProperty), astNode.Value, true);
								if (flagsToSet != null)
									flagsToSet = flagsToSet | flagValue;
								else
									flagsToSet = flagValue;
							}
						}
					}
				}
			}

			if (flagsToSet != null) {
				object currentValue = this.propGetter(targetAstNode);
				// Flags are ORed into the current value, e.g. current 0x1 plus parsed 0x2 and 0x4
				// gives 0x7; nothing is ever cleared.
				object newProp = (int)currentValue | flagsToSet.Value;
				this.propSetter(targetAstNode, (TProperty)newProp);
			}
		}

		/// <summary>
		/// Performs logic to process the integer data to the target <typeparamref name="TAstNode"/> and its properties.
		/// </summary>
		/// <param name="targetAstNode">The target <typeparamref name="TAstNode"/> to process.</param>
		/// <param name="matches">The <see cref="IAstNodeMatchCollection"/> to process.</param>
		private void ProcessInteger(TAstNode targetAstNode, IAstNodeMatchCollection matches) {
			int? intToAdd = null;

			foreach (ITreeConstructionNode node in this.children) {
				if (node != null) {
					IAstNode astNode = node.CreateNode(matches);
					if (astNode != null) {
						// Update source offsets
						if ((astNode.StartOffset.HasValue) && ((!targetAstNode.StartOffset.HasValue) || (astNode.StartOffset.Value < targetAstNode.StartOffset.Value))) targetAstNode.StartOffset = astNode.StartOffset;
						if ((astNode.EndOffset.HasValue) && ((!targetAstNode.EndOffset.HasValue) || (astNode.EndOffset.Value > targetAstNode.EndOffset.Value))) targetAstNode.EndOffset = astNode.EndOffset;

						if (node.IsList) {
							if (astNode.HasChildren) {
								foreach (IAstNode childNode in astNode.Children) {
									if (childNode != null) {
										int intValue;
										// Non-numeric values are skipped; the sum is unchecked, so
										// a large total wraps around rather than throwing.
										if (int.TryParse(childNode.Value, out intValue)) {
											if (intToAdd != null)
												intToAdd += intValue;
											else
												intToAdd = intValue;
										}
									}
								}
							}
						}
						else {
							int intValue;
							if (int.TryParse(astNode.Value, out intValue)) {
								if (intToAdd != null)
									intToAdd += intValue;
								else
									intToAdd = intValue;
							}
						}
					}
				}
			}

			if (intToAdd != null) {
				object currentValue = this.propGetter(targetAstNode);
				// Parsed numbers are added to the current value, e.g. current 5 with children "2"
				// and "3" sets 10.
				object newProp = (int)currentValue + intToAdd.Value;
				this.propSetter(targetAstNode, (TProperty)newProp);
			}
		}

		/// <summary>
		/// Performs logic to process the string data to the target <typeparamref name="TAstNode"/> and its properties.
		/// </summary>
		/// <param name="targetAstNode">The target <typeparamref name="TAstNode"/> to process.</param>
		/// <param name="matches">The <see cref="IAstNodeMatchCollection"/> to process.</param>
		private void ProcessString(TAstNode targetAstNode, IAstNodeMatchCollection matches) {
			string propToAdd = null;

			foreach (ITreeConstructionNode node in this.children) {
				if (node != null) {
					IAstNode astNode = node.CreateNode(matches);
					if (astNode != null) {
						// Update source offsets
						if ((astNode.StartOffset.HasValue) && ((!targetAstNode.StartOffset.HasValue) || (astNode.StartOffset.Value < targetAstNode.StartOffset.Value))) targetAstNode.StartOffset = astNode.StartOffset;
						if ((astNode.EndOffset.HasValue) && ((!targetAstNode.EndOffset.HasValue) || (astNode.EndOffset.Value > targetAstNode.EndOffset.Value))) targetAstNode.EndOffset = astNode.EndOffset;

						if (node.IsList) {
							if (astNode.HasChildren) {
								foreach (IAstNode childNode in astNode.Children) {
									if (childNode != null) {
										// A null child value still counts: it leaves propToAdd
										// null on first use or adds nothing afterward, since +=
										// with null appends an empty string.
										if (propToAdd == null)
											propToAdd = childNode.Value;
										else
											propToAdd += childNode.Value;
									}
								}
							}
						}
						else {
							if (propToAdd == null)
								propToAdd = astNode.Value;
							else
								propToAdd += astNode.Value;
						}
					}
				}
			}

			if (propToAdd != null) {
				object currentValue = this.propGetter(targetAstNode);
				// A null current value is treated as empty, so the first append sets the property
				// to just the joined text.
				object newProp = (currentValue != null) ? (string)currentValue + propToAdd : propToAdd;
				this.propSetter(targetAstNode, (TProperty)newProp);
			}
		}

		/// <summary>
		/// Converts to an EBNF string.
		/// </summary>
		/// <returns>An EBNF string.</returns>
		public override string ToEbnfString() {
			StringBuilder result = new StringBuilder();
			result.Append(".append(");
			if (Children != null) {
				bool isFirst = true;
				foreach (ITreeConstructionNode childNode in Children) {
					if (isFirst)
						isFirst = false;
					else
						result.Append(", ");
					if (childNode != null) result.Append(childNode.ToEbnfString());
				}
			}
			// Renders as .append(child1, child2 => Member).
			result.Append(" => ");
			result.Append(memberName);
			result.Append(")");
			return result.ToString();
		}

		/// <summary>
		/// Performs logic to update the <see cref="IAstNode"/> property's value of the target <paramref name="targetAstNode"/>.
		/// </summary>
		/// <param name="targetAstNode">The target <see cref="IAstNode"/> associated with the node to update.</param>
		/// <param name="matches">The <see cref="IAstNodeMatchCollection"/> from which to extract matching nodes.</param>
		public override void UpdatePropertyValue(TAstNode targetAstNode, IAstNodeMatchCollection matches) {
			// The processor is never null here, because the constructor throws for any property
			// type it cannot handle.
			if (this.children != null) this.processor(targetAstNode, matches);
		}

	}

}
