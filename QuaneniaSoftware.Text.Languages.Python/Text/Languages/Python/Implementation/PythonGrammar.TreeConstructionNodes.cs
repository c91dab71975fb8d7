#pragma warning disable 1591

namespace QuaneniaSoftware.Text.Languages.Python.Implementation {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using QuaneniaSoftware.Text;
	using QuaneniaSoftware.Text.Languages.Python;
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Parsing.LLParser;
	using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
	using QuaneniaSoftware.Text.Languages.Python.Ast.Implementation;

	/// <summary>
	/// Represents the LL(1) backend parser grammar implementation for the Python language.
	/// </summary>
	public partial class PythonGrammar : Grammar {
		#region ListDisplayTreeConstructionNode
		/// <summary>
		/// A tree flattening node that creates a <see cref="ListExpression"/> from the matched nodes.
		/// </summary>
		private class ListDisplayTreeConstructionNode : TreeConstructionNodeBase {
			/// <summary>
			/// Creates a new node using the specified collection of matches at the parent level and/or child nodes.
			/// </summary>
			/// <param name="matches">The collection of matches at the parent level and/or child nodes.</param>
			/// <returns>The new node object.</returns>
			public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
				if (matches != null) {
					var result = new ListExpression(){ StartOffset = matches.StartOffset, EndOffset = matches.EndOffset };
					var match = matches.LastOrDefault();
					if ((match != null) && (match.Node != null) && (match.Node.HasChildren)) {
						// Exactly two children, with a comprehension clause as the second, mean a
						// list comprehension stored as the only item. Otherwise each expression
						// child becomes an item.
						if ((match.Node.Children.Count == 2) && (match.Node.Children[1] is ComprehensionClauseBase)) {
							result.Items.Add(
								new ComprehensionExpression(){
									StartOffset = matches.StartOffset, 
									EndOffset = matches.EndOffset, 
									ChildExpression = match.Node.Children[0] as Expression,
									Clause = match.Node.Children[1] as ComprehensionClauseBase
								}
							);
						}
						else {
							foreach (var childNode in match.Node.Children) {
								var childExpression = childNode as Expression;
								if (childExpression != null)
									result.Items.Add(childExpression);
							}
						}
					}
					// Empty brackets give a list with no items.
					return result;
				}
				return null;
			}
		}
		#endregion
		
		#region ParenthFormOrGeneratorExpressionTreeConstructionNode
		/// <summary>
		/// A tree flattening node that resolves matches to either a <see cref="ParenthesizedExpression"/>, <see cref="TupleExpression"/>, <see cref="ComprehensionExpression"/> or <see cref="GeneratorExpression"/>.
		/// </summary>
		private class ParenthFormOrGeneratorExpressionTreeConstructionNode : TreeConstructionNodeBase {
			/// <summary>
			/// Creates a new node using the specified collection of matches at the parent level and/or child nodes.
			/// </summary>
			/// <param name="matches">The collection of matches at the parent level and/or child nodes.</param>
			/// <returns>The new node object.</returns>
			public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
				if (matches != null) {
					// A single match means empty parentheses, which form an empty tuple.
					if (matches.Count == 1) {
						return new TupleExpression() { StartOffset = matches.StartOffset, EndOffset = matches.EndOffset };
					}
					else {
						Expression childExpression = null;
						var match = matches.LastOrDefault();
						if ((match != null) && (match.Node != null) && (match.Node.HasChildren)) {
							// An expression followed by a comprehension clause forms a generator.
							// The generator and its inner comprehension share the full
							// parenthesized range.
							if ((match.Node.Children.Count == 2) && (match.Node.Children[1] is ComprehensionClauseBase)) {
								return new GeneratorExpression() {
									StartOffset = matches.StartOffset,
									EndOffset = matches.EndOffset,
									ChildExpression =
										new ComprehensionExpression() {
											StartOffset = matches.StartOffset,
											EndOffset = matches.EndOffset,
											ChildExpression = match.Node.Children[0] as Expression,
											Clause = match.Node.Children[1] as ComprehensionClauseBase,
										}
								};
							}
							else if (match.Node.Children.Count > 1) {
								// Two or more children come from a comma list, so they form a
								// tuple. Non-expression children such as separators are skipped.
								var result = new TupleExpression() { StartOffset = matches.StartOffset, EndOffset = matches.EndOffset };
								foreach (var childNode in match.Node.Children) {
									var expression = childNode as Expression;
									if (expression != null)
										result.Items.Add(expression);
								}
								return result;
							}
							else
								childExpression = match.Node.Children[0] as Expression;
						}
						// A single child is just a grouping and becomes a parenthesized
						// expression. The child stays null when no child node matched.
						return new ParenthesizedExpression() { StartOffset = matches.StartOffset, EndOffset = matches.EndOffset, ChildExpression = childExpression };
					}
				}
				return null;
			}
		}
		#endregion

		#region PrimaryTreeConstructionNode
		/// <summary>
		/// A tree flattening node that resolves matches to either a trailing <see cref="AttributeReferenceExpression"/>, <see cref="InvocationExpression"/>, <see cref="SliceExpression"/> or <see cref="SubscriptionExpression"/>.
		/// </summary>
		private class PrimaryTreeConstructionNode : TreeConstructionNodeBase {
			/// <summary>
			/// Creates a new node using the specified collection of matches at the parent level and/or child nodes.
			/// </summary>
			/// <param name="matches">The collection of matches at the parent level and/or child nodes.</param>
			/// <returns>The new node object.</returns>
			public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
				// Exactly two matches are expected: the primary and a container of trailers. Any
				// other count yields null.
				if ((matches != null) && (matches.Count == 2)) {
					var childExpression = matches[0].Node as Expression;
					if (childExpression != null) {
						if (matches[1].Node.HasChildren) {
							foreach (var node in matches[1].Node.Children) {
								var attributeReferenceExpression = node as AttributeReferenceExpression;
								if (attributeReferenceExpression != null) {
									// Each trailer takes the chain built so far as its target, so
									// "a.b(c)" nests as an invocation of the attribute reference
									// on "a".
									attributeReferenceExpression.TargetExpression = childExpression;
									if (childExpression != null) {
										// The trailer starts at the earlier of its own start and
										// its target's start, so the node covers the whole chain
										// from the primary onward.
										if (childExpression.StartOffset != null) {
											if (attributeReferenceExpression.StartOffset != null)
												attributeReferenceExpression.StartOffset = Math.Min(attributeReferenceExpression.StartOffset.Value, childExpression.StartOffset.Value);
											else
												attributeReferenceExpression.StartOffset = childExpression.StartOffset.Value;
										}
									}
									childExpression = attributeReferenceExpression;
									continue;
								}
								var invocationExpression = node as InvocationExpression;
								if (invocationExpression != null) {
									invocationExpression.TargetExpression = childExpression;
									if (childExpression != null) {
										if (childExpression.StartOffset != null) {
											if (invocationExpression.StartOffset != null)
												invocationExpression.StartOffset = Math.Min(invocationExpression.StartOffset.Value, childExpression.StartOffset.Value);
											else
												invocationExpression.StartOffset = childExpression.StartOffset.Value;
										}
									}
									childExpression = invocationExpression;
									continue;
								}
								var sliceExpression = node as SliceExpression;
								if (sliceExpression != null) {
									sliceExpression.TargetExpression = childExpression;
									// The slice replaces the running target so that it is returned
									// at the end whenever it is not converted into a subscription.
									childExpression = sliceExpression; // Must keep reference for use below
									if (sliceExpression.HasItems) {
										bool isSingleIndex = true;
										int lowerBoundExpressionCount = 0;
										foreach (var sliceItem in sliceExpression.Items) {
											// An item whose first colon is present and whose lower
											// bound is a real expression marks a true slice, so no
											// subscription conversion happens. A lower bound that is
											// an Ellipsis does not count, so such an item still
											// allows conversion.
											if ((sliceItem != null) && (sliceItem.HasFirstColon) && (sliceItem.LowerBoundExpression != null) && (sliceItem.LowerBoundExpression.Id != PythonAstNodeId.Ellipsis)) {
												isSingleIndex = false;
												break;
											}
											else if ((sliceItem != null) && (sliceItem.LowerBoundExpression != null))
												lowerBoundExpressionCount++;
										}

										// If the slice expression contains lower bound expressions and *only* consists of commas (no strings and additional items), then convert into a subscript expression
										if (isSingleIndex) {
											var indexExpression = new TupleExpression();
											var result = new SubscriptionExpression() {
												StartOffset = sliceExpression.StartOffset, 
												EndOffset = sliceExpression.EndOffset,
												TargetExpression = sliceExpression.TargetExpression,
												IndexExpression = indexExpression
											};
											foreach (var sliceItem in sliceExpression.Items) {
												if ((sliceItem != null) && (sliceItem.LowerBoundExpression != null)) {
													// With exactly one lower bound the index is that
													// expression itself; with two or more, each bound
													// becomes an item of the tuple. For example, "a[1]"
													// gives index 1, while "a[1, 2]" gives a two-item
													// tuple.
													if (lowerBoundExpressionCount == 1)
														result.IndexExpression = sliceItem.LowerBoundExpression;
													else
														indexExpression.Items.Add(sliceItem.LowerBoundExpression);
												}
											}
											// The subscription replaces the running target so
											// that any later trailers are chained onto it.
											childExpression = result;
										}
									}
								}
							}
						}
						// With no trailers this returns the primary unchanged.
						return childExpression;
					}
				}
				return null;
			}
		}
		#endregion

		#region PrintStatementTreeConstructionNode
		/// <summary>
		/// A tree flattening node that attaches the source location of the combined match collection to the resulting node.
		/// </summary>
		private class PrintStatementTreeConstructionNode : ParentTreeConstructionNodeBase {
			/// <summary>
			/// Initializes a new instance of the <see cref="PrintStatementTreeConstructionNode"/> class.
			/// </summary>
			/// <param name="childNode">The <see cref="ITreeConstructionNode"/> contained by this node.</param>
			public PrintStatementTreeConstructionNode(ITreeConstructionNode childNode) : base(new ITreeConstructionNode[] { childNode }) {}
			
			/// <summary>
			/// Creates a new node using the specified collection of matches at the parent level and/or child nodes.
			/// </summary>
			/// <param name="matches">The collection of matches at the parent level and/or child nodes.</param>
			/// <returns>The new node object.</returns>
			public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
				var childNode = this.Children.FirstOrDefault();
				if (childNode != null) {
					// A child node result only has its start moved to the first match. When the
					// child yields null, a bare PrintStatement spanning just that first match is
					// created instead.
					var result = childNode.CreateNode(matches);
					var firstMatch = matches.FirstOrDefault();
					if ((firstMatch != null) && (firstMatch.Node != null) && (firstMatch.Node.StartOffset != null)) {
						if (result != null)
							result.StartOffset = firstMatch.Node.StartOffset.Value;
						else
							result = new PrintStatement() { StartOffset = firstMatch.Node.StartOffset, EndOffset = firstMatch.Node.EndOffset };
					}
					// When the first match has no node or start offset, the child result is
					// returned with unchanged offsets.
					return result;
				}
				return null;
			}
		}
		#endregion

		#region RelativeModuleTreeConstructionNode
		/// <summary>
		/// A tree flattening node that creates a <see cref="BoundName"/> from the matched nodes to support the nested container structure.
		/// </summary>
		private class RelativeModuleTreeConstructionNode : TreeConstructionNodeBase {
			/// <summary>
			/// Creates a new node using the specified collection of matches at the parent level and/or child nodes.
			/// </summary>
			/// <param name="matches">The collection of matches at the parent level and/or child nodes.</param>
			/// <returns>The new node object.</returns>
			public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
				if (matches != null) {
					var dotsMatch = matches.FirstOrDefault(m => m.Label == "dots");
					var modMatch = matches.FirstOrDefault(m => m.Label == "mod");

					BoundName result = null;
					if ((modMatch != null) && (modMatch.Node != null))
						result = modMatch.Node as BoundName;
					// A bare relative import such as "from .. import x" has no module, so an empty
					// name is created spanning the whole match.
					if (result == null) {
						result = new BoundName();
						result.EndOffset = matches.EndOffset;
					}
					// The start always covers the dots, even when the module name node is reused.
					result.StartOffset = matches.StartOffset;

					// Each leading dot adds one level of relative import. The count comes from the
					// length of the dots match, so a two-character match gives "..mod".
					if ((dotsMatch != null) && (dotsMatch.Node != null) && (dotsMatch.Node.Length > 0))
						result.Original = new string('.', dotsMatch.Node.Length) + result.Original;

					return result;		
				}
				return null;
			}
		}
		#endregion

		#region SetDisplayTreeConstructionNode
		/// <summary>
		/// A tree flattening node that creates a <see cref="SetExpression"/> from the matched nodes.
		/// </summary>
		private class SetDisplayTreeConstructionNode : TreeConstructionNodeBase {
			/// <summary>
			/// Creates a new node using the specified collection of matches at the parent level and/or child nodes.
			/// </summary>
			/// <param name="matches">The collection of matches at the parent level and/or child nodes.</param>
			/// <returns>The new node object.</returns>
			public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
				if (matches != null) {
					var result = new SetExpression() { StartOffset = matches.StartOffset, EndOffset = matches.EndOffset };
					var match = matches.LastOrDefault();
					if ((match != null) && (match.Node != null) && (match.Node.HasChildren)) {
						// Exactly two children, with a comprehension clause as the second, mean a
						// set comprehension stored as the only item. Otherwise each expression
						// child becomes an item.
						if ((match.Node.Children.Count == 2) && (match.Node.Children[1] is ComprehensionClauseBase)) {
							result.Items.Add(
								new ComprehensionExpression(){
									StartOffset = matches.StartOffset, 
									EndOffset = matches.EndOffset, 
									ChildExpression = match.Node.Children[0] as Expression,
									Clause = match.Node.Children[1] as ComprehensionClauseBase
								}
							);
						}
						else {
							foreach (var childNode in match.Node.Children) {
								var childExpression = childNode as Expression;
								if (childExpression != null)
									result.Items.Add(childExpression);
							}
						}
					}
					return result;
				}
				return null;
			}
		}
		#endregion
		
		#region TrailingWhitespaceTreeConstructionNode
		/// <summary>
		/// A tree flattening node that resolves the end offset of the node to not include any trailing whitespace.
		/// </summary>
		private class TrailingWhitespaceTreeConstructionNode : ParentTreeConstructionNodeBase {
			private bool isContainingList;

			/// <summary>
			/// Initializes a new instance of the <see cref="TrailingWhitespaceTreeConstructionNode"/> class.
			/// </summary>
			/// <param name="childNode">The <see cref="ITreeConstructionNode"/> contained by this node.</param>
			public TrailingWhitespaceTreeConstructionNode(ITreeConstructionNode childNode, bool isContainingList = false) : base(new ITreeConstructionNode[] { childNode }) {
				this.isContainingList = isContainingList;
			}
			
			/// <summary>
			/// Creates a new node using the specified collection of matches at the parent level and/or child nodes.
			/// </summary>
			/// <param name="matches">The collection of matches at the parent level and/or child nodes.</param>
			/// <returns>The new node object.</returns>
			public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
				var childNode = this.Children.FirstOrDefault();
				if (childNode != null) {
					var result = childNode.CreateNode(matches);
					if ((result != null) && (result.EndOffset != null) && (matches != null) && (matches.Count > 0)) {
						// Matches are scanned from last to first, and the scan stops at the first
						// match that has an Id above zero or has children. Trailing matches that
						// fail this test, such as whitespace, are passed over on the way.
						for (int index = matches.Count - 1; index >= 0; index--) {
							var match = matches[index];
							if ((match != null) && (match.Node != null)) {
								// In list mode the end is clamped to the last child of the match
								// instead of the match itself, so the trailing separator or
								// whitespace inside the list is left out.
								if (this.isContainingList) {
									if (match.Node.HasChildren) {
										var lastChildNode = match.Node.Children.LastOrDefault();
										if (lastChildNode != null) {
											if (lastChildNode.EndOffset != null) {
												// The end is only ever moved earlier, never
												// extended. The loop stops at the first match whose
												// last child has a known end.
												if (lastChildNode.EndOffset.Value < result.EndOffset.Value) result.EndOffset = lastChildNode.EndOffset;
												break;
											}
										}
									}
								}
								else {
									if (match.Node.EndOffset != null) {
										if (match.Node.EndOffset.Value < result.EndOffset.Value) result.EndOffset = match.Node.EndOffset;
									}
								}
								// A match with an Id or children is real content, so its end is
								// final and the scan stops here.
								if ((match.Node.Id > 0) || (match.Node.HasChildren)) break;
							}
						}
					}
					return result;
				}
				return null;
			}
		}
		#endregion

		#region WithStatementTreeConstructionNode
		/// <summary>
		/// A tree flattening node that creates a <see cref="WithStatement"/> from the matched nodes.
		/// </summary>
		private class WithStatementTreeConstructionNode : TreeConstructionNodeBase {
			/// <summary>
			/// Creates a new node using the specified collection of matches at the parent level and/or child nodes.
			/// </summary>
			/// <param name="matches">The collection of matches at the parent level and/or child nodes.</param>
			/// <returns>The new node object.</returns>
			public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
				if (matches != null) {
					var lastResult = (WithStatement)null;
					var lastStatement = (Statement)null;
					var bodyMatch = matches.FirstOrDefault(m => m.Label == "body");
					if ((bodyMatch != null) && (bodyMatch.Node != null))
						lastStatement = bodyMatch.Node as Statement;

					var moreItemsMatch = matches.FirstOrDefault(m => m.Label == "moreitems");
					if ((moreItemsMatch != null) && (moreItemsMatch.Node != null) && (moreItemsMatch.Node.HasChildren)) {
						// The extra items are walked from last to first so that each one wraps the
						// one after it, and the last item wraps the body. For example, "with a, b,
						// c:" nests as a around b around c around the body.
						for (int index = moreItemsMatch.Node.Children.Count - 1; index >= 0; index--) {
							var withStatement = moreItemsMatch.Node.Children[index] as WithStatement;
							if (withStatement != null) {
								withStatement.ChildStatement = lastResult ?? lastStatement;
								lastResult = withStatement;
								// An outer with statement grows its end to cover its nested child,
								// so each level spans the body too.
								if ((lastResult.EndOffset != null) && (lastResult.ChildStatement != null) && (lastResult.ChildStatement.EndOffset != null) && (lastResult.EndOffset.Value < lastResult.ChildStatement.EndOffset.Value))
									lastResult.EndOffset = lastResult.ChildStatement.EndOffset.Value;
							}
						}
					}

					// Add the first item
					var firstMatch = matches.FirstOrDefault(m => m.Label == "item");
					if ((firstMatch != null) && (firstMatch.Node != null)) {
						var withStatement = firstMatch.Node as WithStatement;
						if (withStatement != null) {
							// The first item becomes the outermost statement and wraps the nested
							// chain, or the body when there is only one item.
							withStatement.ChildStatement = lastResult ?? lastStatement;
							lastResult = withStatement;
							// The outermost statement is pulled back to the start of the whole
							// match so it includes the leading keyword.
							if ((lastResult.StartOffset != null) && (lastResult.StartOffset.Value > matches.StartOffset))
								lastResult.StartOffset = matches.StartOffset;
							if ((lastResult.EndOffset != null) && (lastResult.ChildStatement != null) && (lastResult.ChildStatement.EndOffset != null) && (lastResult.EndOffset.Value < lastResult.ChildStatement.EndOffset.Value))
								lastResult.EndOffset = lastResult.ChildStatement.EndOffset.Value;
						}
					}

					// This is null when there is no "item" match holding a WithStatement, even if
					// extra items were nested.
					return lastResult;
				}
				return null;
			}
		}
		#endregion
	}
}
