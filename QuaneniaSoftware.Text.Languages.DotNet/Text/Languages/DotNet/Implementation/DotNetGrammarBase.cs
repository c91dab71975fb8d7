using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Lexing;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Implementation {

	/// <summary>
	/// Represents a base class for a .NET <see cref="Grammar"/>.
	/// </summary>
	public abstract class DotNetGrammarBase : Grammar {

		/// <summary>
		/// Initializes a new instance of the <see cref="DotNetGrammarBase"/> class.
		/// </summary>
		/// <param name="key">The key.</param>
		protected DotNetGrammarBase(string key)
			: base(key) {
		}

		/// <summary>
		/// Creates a tree construction node for a member access of the specified type in the global <c>System</c> namespace.
		/// </summary>
		/// <param name="typeName">The name of the type.</param>
		/// <returns>The <see cref="ITreeConstructionNode"/> that was created.</returns>
		internal static ITreeConstructionNode AstNativeTypeMemberAccess(string typeName) {
			// Inner node for global::System. Kind Global roots the name at the global namespace,
			// so a user type or namespace named System can't capture it.
			var systemAccess = Ast<MemberAccess>()
				.SetProperty(e => e.Kind, MemberAccessKind.Global)
				.SetProperty(e => e.Name, Ast<SimpleName>().SetProperty(n => n.Text, "System"));

			// The global::System node becomes the target, so the result is global::System plus the
			// type name. For example, "Int32" gives global::System.Int32.
			return Ast<MemberAccess>()
				.SetProperty(e => e.TargetExpression, systemAccess)
				.SetProperty(e => e.Name, Ast<SimpleName>().SetProperty(n => n.Text, typeName));
		}

		/// <summary>
		/// Checks the kind of the specified expressions for the specified operators.
		/// </summary>
		/// <param name="expr1">The first expression.</param>
		/// <param name="expr2">The second expression.</param>
		/// <param name="operators">The operators.</param>
		/// <returns>
		///   <c>true</c> if the expressions matched one or more of the operators.
		/// </returns>
		internal static bool BinaryOperatorKindCheck(BinaryOperatorExpression expr1, BinaryOperatorExpression expr2, params OperatorKind[] operators) {
			// True only when both expressions are non-null and each one's operator is in the list.
			// The two need not share an operator: with operators Add and Subtract, an Add beside a
			// Subtract matches. A null list gives false rather than throwing.
			return
				(expr1 != null) &&
				(expr2 != null) &&
				(operators != null) &&
				(operators.Contains(expr1.Operator)) &&
				(operators.Contains(expr2.Operator));
		}

		/// <summary>
		/// Gets the non-terminals of the specified state by the specified keys.
		/// </summary>
		/// <param name="state">The state.</param>
		/// <param name="keys">An <see cref="T:string[]"/> of keys to retrieve.</param>
		/// <returns>
		/// An <see cref="T:NonTerminal[]"/> containing the retrieved <see cref="NonTerminal"/> instances.
		/// </returns>
		internal static NonTerminal[] GetNonTerminals(IParserState state, params string[] keys) {
			// Only keys is checked here. An empty key array returns an empty result without
			// touching state.
			if (keys == null)
				throw new ArgumentNullException("keys");

			var result = new List<NonTerminal>();

			NonTerminal nonTerminal;
			foreach (var key in keys) {
				// Keys the grammar doesn't define are skipped silently. The result follows key
				// order, can be shorter than keys, and repeats a non-terminal for a repeated key.
				if (state.Parser.Grammar.NonTerminals.TryGetValue(key, out nonTerminal))
					result.Add(nonTerminal);
			}

			return result.ToArray();
		}

		/// <summary>
		/// Reports the specified error.
		/// </summary>
		/// <param name="state">The state.</param>
		/// <param name="level">The level.</param>
		/// <param name="description">The description.</param>
		/// <param name="astNode">An <see cref="IAstNode"/> describing the error.</param>
		internal static void ReportError(IParserState state, ParseErrorLevel level, string description, IAstNode astNode) {
			if (state == null)
				throw new ArgumentNullException("state");
			if (astNode == null)
				throw new ArgumentNullException("astNode");

			// A node with no start offset gets an error with no position. A node with a start but
			// no end gets a zero-length range at its start.
			if (astNode.StartOffset != null)
				state.ReportError(new ParseError(level, description, new TextPositionRange(state.TokenReader.OffsetToPosition(astNode.StartOffset.Value), state.TokenReader.OffsetToPosition((astNode.EndOffset ?? astNode.StartOffset).Value))));
			else
				state.ReportError(level, description);
		}

		/// <summary>
		/// Returns the node of the match with the specified label; or <c>null</c>.
		/// </summary>
		internal static IAstNode Node(IAstNodeMatchCollection matches, string label) {
			IAstNodeMatch match = matches.FirstOrDefault(m => m.Label == label);
			return (match != null ? match.Node : null);
		}

		internal static TNode Node<TNode>(IAstNodeMatchCollection matches, string label) where TNode : class {
			return Node(matches, label) as TNode;
		}

		/// <summary>
		/// Returns the child nodes of the labeled match (a repetition or a list) that have the specified type.
		/// </summary>
		internal static IEnumerable<TNode> Children<TNode>(IAstNodeMatchCollection matches, string label) where TNode : class {
			IAstNode node = Node(matches, label);
			if ((node == null) || !node.HasChildren)
				return new TNode[0];
			return node.Children.OfType<TNode>().ToList();
		}

		/// <summary>
		/// Returns the first item, where it is not <c>null</c>, followed by the rest.
		/// </summary>
		internal static IEnumerable<TNode> Prepend<TNode>(TNode first, IEnumerable<TNode> rest) where TNode : class {
			if (first != null)
				yield return first;
			foreach (TNode item in rest)
				yield return item;
		}
	}
}
