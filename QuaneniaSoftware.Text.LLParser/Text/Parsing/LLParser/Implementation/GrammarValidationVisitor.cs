/*
 * Validates a grammar tree during a visitor walk and throws InvalidGrammarException at the first
 * broken rule. OnVisiting runs as each node's visit starts: it checks the node's required
 * properties, pushes each NonTerminal, and opens a label scope for a scoping EbnfTerm. OnVisited
 * runs as the visit finishes: it closes that scope and records the node's label in the enclosing
 * scope. It also checks that labels referenced by tree-construction nodes are already present in
 * the innermost scope. The non-terminal stack supplies the key named in error messages.
 */
namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	using QuaneniaSoftware.Products.Text.LLParser;
	using QuaneniaSoftware.Text.Lexing;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;

	/// <summary>
	/// Represents a <see cref="IGrammarNodeVisitor"/> that validates a grammar.
	/// </summary>
	internal class GrammarValidationVisitor : GrammarNodeVisitorBase {

		/// <summary>
		/// Holds the labels recorded in one scope, plus the term that opened it so error text can
		/// show that term in EBNF form. Contains is a linear, case-sensitive search.
		/// </summary>
		private class LabelScope : List<string> {
			public EbnfTerm EbnfTerm { get; set; }
		}

		/// <summary>
		/// Pushed and popped in matching pairs by the two visit callbacks, so Peek yields the
		/// innermost NonTerminal being validated.
		/// </summary>
		private Stack<NonTerminal> nonTerminalStack = new Stack<NonTerminal>();
		/// <summary>
		/// Each scoping EbnfTerm owns one entry for the span of its visit; labels of terms finished
		/// inside it collect there.
		/// </summary>
		private Stack<LabelScope> labelScopeStack = new Stack<LabelScope>();

		/// <summary>
		/// Appends a label to the current label scope.
		/// </summary>
		/// <param name="label">The label to append.</param>
		private void AppendLabel(string label) {
			// Null or empty labels are ignored, and so are labels outside any scope. If two terms
			// in one scope are both labeled "x", the second call throws the duplicate-label error.
			if ((!string.IsNullOrEmpty(label)) && (this.labelScopeStack.Count > 0)) {
				LabelScope labelScope = labelScopeStack.Peek();
				if (labelScope.Contains(label)) throw new InvalidGrammarException(SR.GetString(SRName.ExDuplicateLabel, this.CurrentNonTerminalKey, label, labelScope.EbnfTerm.ToEbnfString()));
				labelScope.Add(label);
			}
		}

		/// <summary>
		/// Gets the current <see cref="NonTerminal"/> key.
		/// </summary>
		/// <value>The current <see cref="NonTerminal"/> key.</value>
		private string CurrentNonTerminalKey {
			// Is null for nodes met before any NonTerminal has been pushed, and error messages
			// then carry a null key.
			get { return (this.nonTerminalStack.Count > 0 ? this.nonTerminalStack.Peek().Key : null); }
		}

		/// <summary>
		/// Validates that the specified label exists within the current label scope.
		/// </summary>
		/// <param name="label">The label to validate.</param>
		private void ValidateLabel(string label) {
			// Only the innermost scope is searched. A label recorded in an outer scope, or in a
			// scope that has already closed, fails here.
			if ((!string.IsNullOrEmpty(label)) && (this.labelScopeStack.Count > 0)) {
				LabelScope labelScope = labelScopeStack.Peek();
				if (!labelScope.Contains(label)) throw new InvalidGrammarException(SR.GetString(SRName.ExLabelNotFound, this.CurrentNonTerminalKey, label, labelScope.EbnfTerm.ToEbnfString()));
			}
		}

		/// <summary>
		/// Called when a node's visit is finished.
		/// </summary>
		/// <param name="node">The node that was visited.</param>
		protected override void OnVisited(IGrammarNode node) {
			EbnfTerm ebnfTerm = node as EbnfTerm;
			// The scope is popped before the label is appended below. A scoping term's own label
			// therefore goes into the enclosing scope rather than being discarded with the scope
			// it opened.
			if ((ebnfTerm != null) && (ebnfTerm.IsScope)) labelScopeStack.Pop();

			switch (node.Type) {
				case GrammarNodeType.EbnfAlternation:
					EbnfAlternation alternation = (EbnfAlternation)node;
					AppendLabel(alternation.Label);
					break;
				case GrammarNodeType.EbnfConcatenation:
					EbnfConcatenation concatenation = (EbnfConcatenation)node;
					AppendLabel(concatenation.Label);
					break;
				case GrammarNodeType.EbnfNonTerminal:
					EbnfNonTerminal ebnfNonTerminal = (EbnfNonTerminal)node;
					AppendLabel(ebnfNonTerminal.Label);
					break;
				case GrammarNodeType.EbnfProduction:
					EbnfProduction production = (EbnfProduction)node;
					AppendLabel(production.Label);
					break;
				case GrammarNodeType.EbnfQuantifier:
					EbnfQuantifier quantifier = (EbnfQuantifier)node;
					AppendLabel(quantifier.Label);
					break;
				case GrammarNodeType.EbnfTerminal:
					EbnfTerminal ebnfTerminal = (EbnfTerminal)node;
					AppendLabel(ebnfTerminal.Label);
					break;

				case GrammarNodeType.NonTerminal:
					// Balances the push made in OnVisiting once this NonTerminal passed its
					// checks.
					this.nonTerminalStack.Pop();
					break;

				case GrammarNodeType.TreeConstructionNode:
					// Only these two labeled node kinds reference labels; any other
					// tree-construction node passes unchecked.
					LabeledTreeConstructionNode targetNode = node as LabeledTreeConstructionNode;
					if (targetNode != null) this.ValidateLabel(targetNode.Label);
					else {
						LabeledChildrenTreeConstructionNode childTargetNode = node as LabeledChildrenTreeConstructionNode;
						if (childTargetNode != null) this.ValidateLabel(childTargetNode.Label);
					}
					break;
			}
		}

		/// <summary>
		/// Called when a node is being visited.
		/// </summary>
		/// <param name="node">The node being visited.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected override void OnVisiting(IGrammarNode node) {
			switch (node.Type) {
				case GrammarNodeType.EbnfAlternation:
					EbnfAlternation alternation = (EbnfAlternation)node;
					// Rejects both a missing list and an empty one, before each entry is checked
					// for null.
					if ((alternation.Productions == null) || (alternation.Productions.Count == 0)) throw new InvalidGrammarException(SR.GetString(SRName.ExEbnfAlternationNoProductions, this.CurrentNonTerminalKey));
					foreach (EbnfProduction alternationProduction in alternation.Productions) {
						if (alternationProduction == null) throw new InvalidGrammarException(SR.GetString(SRName.ExEbnfAlternationNullProduction, this.CurrentNonTerminalKey));
					}
					break;
				case GrammarNodeType.EbnfConcatenation:
					EbnfConcatenation concatenation = (EbnfConcatenation)node;
					if ((concatenation.Terms == null) || (concatenation.Terms.Count == 0)) throw new InvalidGrammarException(SR.GetString(SRName.ExEbnfConcatenationNoTerms, this.CurrentNonTerminalKey));
					foreach (EbnfTerm term in concatenation.Terms) {
						if (term == null) throw new InvalidGrammarException(SR.GetString(SRName.ExEbnfConcatenationNullTerm, this.CurrentNonTerminalKey));
					}
					break;
				case GrammarNodeType.EbnfNonTerminal:
					EbnfNonTerminal ebnfNonTerminal = (EbnfNonTerminal)node;
					if (ebnfNonTerminal.NonTerminal == null) throw new InvalidGrammarException(SR.GetString(SRName.ExEbnfNonTerminalNoNonTerminal, this.CurrentNonTerminalKey));
					break;
				case GrammarNodeType.EbnfProduction:
					EbnfProduction production = (EbnfProduction)node;
					if (production.PatternExpression == null) throw new InvalidGrammarException(SR.GetString(SRName.ExGrammarNodeNoPropertyValue, production.GetType().Name, "PatternExpression"));
					// A tree constructor is allowed on a production, but not one that reports
					// itself as a list.
					if ((production.TreeConstructor != null) && (production.TreeConstructor.IsList)) throw new InvalidGrammarException(SR.GetString(SRName.ExEbnfProductionNoTreeConstructorList, this.CurrentNonTerminalKey));
					break;
				case GrammarNodeType.EbnfQuantifier:
					{
						EbnfQuantifier quantifier = (EbnfQuantifier)node;
						// A minimum of zero is allowed.
						if (quantifier.Minimum < 0) throw new InvalidGrammarException(SR.GetString(SRName.ExEbnfQuantifierInvalidMinimum, this.CurrentNonTerminalKey));
						// A maximum is rejected when it is below 1 or below the minimum.
						if ((quantifier.Maximum.HasValue) && ((quantifier.Maximum.Value < 1) || (quantifier.Maximum.Value < quantifier.Minimum))) throw new InvalidGrammarException(SR.GetString(SRName.ExEbnfQuantifierInvalidMaximum, this.CurrentNonTerminalKey));
						break;
					}
				case GrammarNodeType.EbnfTerminal:
					EbnfTerminal ebnfTerminal = (EbnfTerminal)node;
					if (ebnfTerminal.Terminal == null) throw new InvalidGrammarException(SR.GetString(SRName.ExEbnfTerminalNoTerminal, this.CurrentNonTerminalKey));
					break;
				case GrammarNodeType.NonTerminal:
					NonTerminal nonTerminal = (NonTerminal)node;
					if (nonTerminal.Key == null) throw new InvalidGrammarException(SR.GetString(SRName.ExGrammarNodeNoPropertyValue, nonTerminal.GetType().Name, "Key"));
					if (nonTerminal.Production == null) throw new InvalidGrammarException(SR.GetString(SRName.ExKeyedGrammarNodeNoPropertyValue, nonTerminal.GetType().Name, nonTerminal.Key, "Production"));
					// The push happens only after both checks pass. A throw here leaves the stack
					// unchanged.
					this.nonTerminalStack.Push(nonTerminal);
					break;
				case GrammarNodeType.Terminal:
					Terminal terminal = (Terminal)node;
					// A terminal is accepted with an Id alone or a Key alone; it is rejected only
					// when it has neither.
					if ((!terminal.Id.HasValue) && (terminal.Key == null)) throw new InvalidGrammarException(SR.GetString(SRName.ExGrammarNodeNoPropertyValue, terminal.GetType().Name, "Key"));
					break;
			}

			//Handle branch scoping
			EbnfTerm ebnfTerm = node as EbnfTerm;
			// The scope opens after this node's own checks, so labels of its descendants are
			// recorded inside it.
			if ((ebnfTerm != null) && (ebnfTerm.IsScope)) {
				this.labelScopeStack.Push(new LabelScope() { EbnfTerm = ebnfTerm });
			}
		}

	}
}
