/*
 * Builds an abstract syntax tree while an LL parser runs, using a stack of match lists with one
 * list per open scope. The parser pushes a scope, appends terminal or empty matches to the current
 * list, then pops the scope in one of three ways: it discards the matches, wraps them in one node,
 * or passes them to the production's tree constructor. Each pop clears the child list and records
 * what it added to the parent as the last match, which UpdateLabel can relabel. Popped lists stay
 * in the stack and are reused by later pushes at the same depth.
 */
using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	internal class AstNodeBuilder : IAstNodeBuilder {

		/// <summary>
		/// Match list of the innermost open scope; it is always the same object as
		/// stack[stackIndex].
		/// </summary>
		private AstNodeMatchList matches;
		private IAstNodeMatch lastMatch;
		private List<AstNodeMatchList> stack = new List<AstNodeMatchList>();
		/// <summary>
		/// Index of the current scope; it starts at -1 so the constructor's push lands on 0.
		/// </summary>
		private int stackIndex = -1;

		// Constructor/destructor

		public AstNodeBuilder(int offset) {
			this.PushScope(offset);
		}

		// Internal methods

		internal void AppendNull(int offset) {
			// Records an empty match whose start and end are both offset, for a term that consumed
			// no tokens.
			matches.Add(lastMatch = new AstNodeMatch() { Node = new Parsing.Implementation.DefaultAstNode() { EndOffset = offset, StartOffset = offset } });
		}

		internal void AppendNull(string label, int offset) {
			matches.Add(lastMatch = new AstNodeMatch() { Label = label, Node = new Parsing.Implementation.DefaultAstNode() { EndOffset = offset, StartOffset = offset } });
		}

		internal void AppendTerminal(ITokenReader tokenReader) {
			Lexing.IToken token = tokenReader.LookAheadToken;
			matches.Add(lastMatch = new AstNodeMatch() { Node = new Parsing.Implementation.DefaultAstNode() { EndOffset = token.EndOffset, StartOffset = token.StartOffset, Value = tokenReader.GetTokenText(tokenReader.LookAheadToken) } });
		}

		internal void AppendTerminal(string label, ITokenReader tokenReader) {
			Lexing.IToken token = tokenReader.LookAheadToken;
			matches.Add(lastMatch = new AstNodeMatch() { Label = label, Node = new Parsing.Implementation.DefaultAstNode() { EndOffset = token.EndOffset, StartOffset = token.StartOffset, Value = tokenReader.GetTokenText(tokenReader.LookAheadToken) } });
		}

		internal void PopScope() {
			matches.Clear();
			// The child's matches are thrown away, and no match is left for UpdateLabel to
			// relabel.
			this.matches = stack[--stackIndex];
			this.lastMatch = null;
		}

		internal void PopQuantifierScope(int offset) {
			AstNodeMatchList oldMatches = matches;
			this.matches = stack[--stackIndex];
			// Wraps the scope's matches in one node spanning from the pushed offset to offset. For
			// example, a push at 5 and a pop at 9 add a node covering 5..9 to the parent, holding
			// every child node in order.
			lastMatch = new AstNodeMatch() { Node = new Parsing.Implementation.DefaultAstNode() { EndOffset = offset, StartOffset = oldMatches.StartOffset } };
			if (oldMatches.Count > 0) {
				IList<IAstNode> children = lastMatch.Node.Children;
				foreach (IAstNodeMatch match in oldMatches) {
					children.Add(match.Node);
				}
			}
			matches.Add(lastMatch);
			// Clearing the list readies it for reuse by the next PushScope at this depth.
			oldMatches.Clear();
		}

		internal void PopQuantifierScope(string label, int offset) {
			AstNodeMatchList oldMatches = matches;
			this.matches = stack[--stackIndex];
			lastMatch = new AstNodeMatch() { Label = label, Node = new Parsing.Implementation.DefaultAstNode() { EndOffset = offset, StartOffset = oldMatches.StartOffset } };
			if (oldMatches.Count > 0) {
				IList<IAstNode> children = lastMatch.Node.Children;
				foreach (IAstNodeMatch match in oldMatches) {
					children.Add(match.Node);
				}
			}
			matches.Add(lastMatch);
			oldMatches.Clear();
		}

		internal void PopProductionScope(EbnfProduction production, int offset) {
			AstNodeMatchList oldMatches = matches;
			this.matches = stack[--stackIndex];
			// Sets EndOffset so the tree constructor sees the full span, since the list already
			// carries StartOffset from PushScope.
			oldMatches.EndOffset = offset;
			IAstNode node = production.TreeConstructor.CreateNode(oldMatches);
			if (node != null) {
				// A list constructor splices its node's children into the parent as separate
				// unlabeled matches instead of adding the node itself.
				if (production.TreeConstructor.IsList) {
					if (node.HasChildren) {
						foreach (IAstNode childNode in node.Children)
							matches.Add(lastMatch = new AstNodeMatch() { Node = childNode });
					}
				}
				else
					matches.Add(lastMatch = new AstNodeMatch() { Label = production.Label, Node = node });
			}
			else
				lastMatch = null;
			// Runs only after CreateNode, because the list is reused and clearing it earlier would
			// pass the constructor an empty collection.
			oldMatches.Clear();
		}

		internal void PopProductionScopeWithDefault(EbnfProduction production, int offset) {
			AstNodeMatchList oldMatches = matches;
			this.matches = stack[--stackIndex];
			oldMatches.EndOffset = offset;
			// Same as PopProductionScope, except the node is built by the production's default
			// tree constructor.
			IAstNode node = production.DefaultTreeConstructor.CreateNode(oldMatches);
			if (node != null) {
				if (production.TreeConstructor.IsList) {
					if (node.HasChildren) {
						foreach (IAstNode childNode in node.Children)
							matches.Add(lastMatch = new AstNodeMatch() { Node = childNode });
					}
				}
				else
					matches.Add(lastMatch = new AstNodeMatch() { Label = production.Label, Node = node });
			}
			else
				lastMatch = null;
			oldMatches.Clear();
		}

		internal void PushScope(int offset) {
			// The list at this depth is created only the first time this depth is reached, and
			// reused with a new StartOffset after that.
			if (++stackIndex == stack.Count) {
				matches = new AstNodeMatchList() { StartOffset = offset };
				stack.Add(this.matches);
			}
			else {
				matches = stack[stackIndex];
				matches.StartOffset = offset;
			}
		}

		internal void UpdateLabel(string label) {
			// Does nothing when the last pop produced no match.
			if (lastMatch != null)
				lastMatch.Label = label;
		}

		#region AstNodeMatchList Class

		private class AstNodeMatchList : List<IAstNodeMatch>, IAstNodeMatchCollection {

			public int EndOffset { get; set; }
			public int StartOffset { get; set; }
		}

		#endregion

		#region IAstNodeBuilder Members

		public IAstNodeMatchCollection Matches {
			get { return this.matches; }
		}

		public IAstNode RootNode {
			get {
				// The root is the first match in the bottom scope, which the constructor opens and
				// no pop removes.
				if ((stack.Count > 0) && (stack[0].Count > 0))
					return stack[0][0].Node;
				return null;
			}
		}

		#endregion
	}

}
