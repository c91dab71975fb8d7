namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {

	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Text;
	using QuaneniaSoftware.Text;

	/// <summary>
	/// Represents an EBNF key representation of a grammar or grammar term from a <see cref="Grammar"/>.
	/// </summary>
	/// <remarks>This type can be used to get an EBNF key text of a grammar.  It does not generate a printable EBNF
	/// that can be used as a grammar itself.  For instance, all semantic information is omitted and all symbol references must be
	/// defined within the same actual scope.</remarks>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ebnf")]
	internal class EbnfRepresentation : Dictionary<IGrammarNode, TextPositionRange> {

		/// <summary>
		/// The line and character counters track the position in the text being built, so each
		/// node's range can be recorded.
		/// </summary>
		private Int32 characterIndex;
		private Int32 lineIndex;
		private StringBuilder ebnfText = new StringBuilder();

		/// <summary>
		/// Initializes a new instance of the <see cref="EbnfRepresentation"/> class.
		/// </summary>
		/// <param name="grammar">The grammar.</param>
		/// <exception cref="ArgumentNullException"><paramref name="grammar"/> is a null reference (<see langword="Nothing" /> in Visual Basic).</exception>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Parsing.LLParser.Implementation.EbnfRepresentation.Append(System.String)")]
		public EbnfRepresentation(Grammar grammar)  {
			if (grammar == null)
				throw new ArgumentNullException("grammar");

			// An uncompiled grammar still renders, because the data is built on demand when no
			// compiled data exists.
			GrammarData grammarData = grammar.CompiledData ?? grammar.CreateGrammarData();

			this.Append("/* " + grammar.Key + " Grammar */");
			foreach (NonTerminal nonTerminal in grammarData.NonTerminals) {
				// Two line breaks put a blank line between rule definitions.
				this.AppendLine();
				this.AppendLine();

				this.AppendGrammarNode(0, nonTerminal);
			}

			// The root term gets the same recorded range as the root rule; this indexer throws if
			// the root rule was never rendered.
			this[grammar.RootTerm] = this[grammar.Root];
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EbnfRepresentation"/> class.
		/// </summary>
		/// <param name="term">The term to get the EBNF text for.</param>
		/// <exception cref="ArgumentNullException"><paramref name="term"/> is a null reference (<see langword="Nothing" /> in Visual Basic).</exception>
		public EbnfRepresentation(EbnfTerm term) {
			if (term == null)
				throw new ArgumentNullException("term");

			// An indent level of -1 marks single-line output, which the alternation and production
			// writers check for.
			this.AppendGrammarNode(-1, term); 
		}

		/// <summary>
		/// Appends new EBNF text.
		/// </summary>
		/// <param name="text">The text to append.</param>
		private void Append(String text) {
			this.ebnfText.Append(text);
			// Assumes the text has no line breaks; a newline inside it would put the recorded
			// columns out of step.
			this.characterIndex += text.Length;
		}

		/// <summary>
		/// Appends an <see cref="EbnfAlternation"/> term.
		/// </summary>
		/// <param name="indentLevel">The indention level.</param>
		/// <param name="term">The current term.</param>
		/// <param name="appendParenthesis">if set to <c>true</c> appends begin and end grouper characters.</param>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Parsing.LLParser.Implementation.EbnfRepresentation.Append(System.String)")]
		private void AppendEbnfAlternation(Int32 indentLevel, EbnfAlternation term, Boolean appendParenthesis) {
			if (term.Label != null)
				this.Append(term.Label + ":");

			if (appendParenthesis)
				this.Append("(");

			if (term.Productions != null) {
				// Multi-line mode puts each branch on its own line, for example "  a", then "| b"
				// on the next line, indented one tab deeper than the parent.
				if (indentLevel != -1) {
					for (Int32 i = 0; i < term.Productions.Count; i++) {
						EbnfProduction term2 = term.Productions[i];

						this.AppendLine();
						this.Append(new String('\t', indentLevel + 1));

						this.Append((i > 0) ? "| " : "  ");
						// Branches are written two tabs deeper so their own wrapped lines sit
						// below the "| " marker.
						this.AppendGrammarNode(indentLevel + 2, term2);
					}

					if (appendParenthesis) {
						this.AppendLine();
						this.Append(new String('\t', indentLevel + 1));
					}
				}
				else {
					// Single-line form pads the branches, for example "( a | b )".
					this.Append(" ");

					for (Int32 i = 0; i < term.Productions.Count; i++) {
						EbnfProduction term2 = term.Productions[i];

						if (i > 0) {
							this.Append(" | ");
						}
						this.AppendGrammarNode(indentLevel, term2);
					}

					this.Append(" ");
				}
			}

			if (appendParenthesis)
				this.Append(")");
		}

		/// <summary>
		/// Appends an <see cref="EbnfConcatenation"/> term.
		/// </summary>
		/// <param name="indentLevel">The indention level.</param>
		/// <param name="term">The current term.</param>
		/// <param name="appendParenthesis">if set to <c>true</c> appends begin and end grouper characters.</param>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Parsing.LLParser.Implementation.EbnfRepresentation.Append(System.String)")]
		private void AppendEbnfConcatenation(Int32 indentLevel, EbnfConcatenation term, Boolean appendParenthesis) {
			if (term.Label != null)
				this.Append(term.Label + ":");

			if (appendParenthesis)
				this.Append("( ");

			if (term.Terms != null)
				for (Int32 i = 0; i < term.Terms.Count; i++) {
					EbnfTerm term2 = term.Terms[i];
					if (i > 0) this.Append(" ");

					this.AppendGrammarNode(indentLevel, term2);
				}

			if (appendParenthesis)
				this.Append(" )");
		}

		/// <summary>
		/// Appends an <see cref="EbnfNonTerminal"/> term.
		/// </summary>
		/// <param name="term">The current term.</param>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Parsing.LLParser.Implementation.EbnfRepresentation.Append(System.String)")]
		private void AppendEbnfNonTerminal(EbnfNonTerminal term) {
			if (term.Label != null)
				this.Append(term.Label + ":");

			this.Append((term.NonTerminal != null) ? term.NonTerminal.Key ?? "null" : "null");
		}

		/// <summary>
		/// Appends an <see cref="EbnfProduction"/> term.
		/// </summary>
		/// <param name="indentLevel">The indention level.</param>
		/// <param name="term">The current term.</param>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Parsing.LLParser.Implementation.EbnfRepresentation.AppendLine(System.String)")]
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Parsing.LLParser.Implementation.EbnfRepresentation.Append(System.String)")]
		private void AppendEbnfProduction(Int32 indentLevel, EbnfProduction term) {
			if (term.PatternExpression != null) {
				// Wrapping onto several lines only happens for compound patterns, and never in
				// single-line mode.
				Boolean splitEbnf = this.HasMultipleTerms(term.PatternExpression) && (indentLevel != -1);
				// Root productions and bare symbol patterns are written without parentheses.
				Boolean appendParenthesis = !term.IsRoot && !(term.PatternExpression is EbnfSymbol);
				// A null tree constructor prints "null", while a constructor whose text is null or
				// empty prints nothing.
				String commandEbnf = (term.TreeConstructor != null) ? term.TreeConstructor.ToEbnfString() ?? String.Empty : "null";

				if (splitEbnf) {
					if (appendParenthesis) {
						this.AppendLine("(");
						this.Append(new String('\t', indentLevel + 1));
					}
					// The pattern is told not to add its own grouping, because this production
					// supplies the parentheses when they are needed.
					this.AppendGrammarNode(indentLevel, term.PatternExpression, !term.IsRoot);

					if (!String.IsNullOrEmpty(commandEbnf)) {
						this.AppendLine();
						// A root production has no opening parenthesis, so its "->" line is
						// indented one tab less.
						this.Append(new String('\t', indentLevel + (term.IsRoot ? 1 : 2)));
						this.Append("-> " + commandEbnf);
					}

					if (appendParenthesis) {
						this.AppendLine();
						this.Append(new String('\t', indentLevel + 1));
						this.Append(")");
					}
				}
				else {
					if (appendParenthesis)
						this.Append("(");

					this.AppendGrammarNode(indentLevel, term.PatternExpression, !term.IsRoot);

					if (!String.IsNullOrEmpty(commandEbnf))
						this.Append(" -> " + commandEbnf);

					if (appendParenthesis)
						this.Append(")");
				}
			}
			else {
				this.Append("null");
			}
		}

		/// <summary>
		/// Appends an <see cref="EbnfQuantifier"/> term.
		/// </summary>
		/// <param name="indentLevel">The indention level.</param>
		/// <param name="term">The current term.</param>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Parsing.LLParser.Implementation.EbnfRepresentation.Append(System.String)")]
		private void AppendEbnfQuantifier(Int32 indentLevel, EbnfQuantifier term) {
			if (term.Label != null)
				this.Append(term.Label + ":");

			if (term.Child != null)
				this.AppendGrammarNode(indentLevel, term.Child);
			else
				this.Append("null");

			this.Append(GetEbnfRangeSuffix(term));
		}

		/// <summary>
		/// Appends an <see cref="EbnfTerminal"/> term.
		/// </summary>
		/// <param name="term">The current term.</param>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Parsing.LLParser.Implementation.EbnfRepresentation.Append(System.String)")]
		private void AppendEbnfTerminal(EbnfTerminal term) {
			if (term.Label != null)
				this.Append(term.Label + ":");

			String terminalKey = "null";
			if (term.Terminal != null) {
				if (!String.IsNullOrEmpty(term.Terminal.Key))
					terminalKey = "@" + term.Terminal.Key;
				else if (term.Terminal.Id.HasValue)
					terminalKey = "token(" + term.Terminal.Id + ")";
			}

			this.Append(terminalKey);
		}

		/// <summary>
		/// Appends a grammar node to the EBNF text.
		/// </summary>
		/// <param name="indentLevel">The indention level.</param>
		/// <param name="node">The grammar node.</param>
		private void AppendGrammarNode(Int32 indentLevel, IGrammarNode node) {
			this.AppendGrammarNode(indentLevel, node, true);
		}

		/// <summary>
		/// Appends a grammar node to the EBNF text.
		/// </summary>
		/// <param name="indentLevel">The indention level.</param>
		/// <param name="node">The grammar node.</param>
		/// <param name="appendParenthesis">if set to <c>true</c> appends begin and end grouper characters.</param>
		private void AppendGrammarNode(Int32 indentLevel, IGrammarNode node, Boolean appendParenthesis) {
			if (node == null)
				throw new ArgumentNullException("node");

			// The start position is captured before writing, so the recorded range covers
			// everything this node writes, nested children included.
			TextPosition startPosition = new TextPosition(this.lineIndex, this.characterIndex);
			switch (node.Type) {
				case GrammarNodeType.EbnfAlternation: {
					this.AppendEbnfAlternation(indentLevel, (EbnfAlternation)node, appendParenthesis);
					break;
				}

				case GrammarNodeType.EbnfConcatenation: {
					this.AppendEbnfConcatenation(indentLevel, (EbnfConcatenation)node, appendParenthesis);
					break;
				}
				case GrammarNodeType.EbnfNonTerminal: {
					this.AppendEbnfNonTerminal((EbnfNonTerminal)node);
					break;
				}
				case GrammarNodeType.EbnfProduction: {
					this.AppendEbnfProduction(indentLevel, (EbnfProduction)node);
					break;
				}
				case GrammarNodeType.EbnfQuantifier: {
					this.AppendEbnfQuantifier(indentLevel, (EbnfQuantifier)node);
					break;
				}
				case GrammarNodeType.EbnfTerminal: {
					this.AppendEbnfTerminal((EbnfTerminal)node);
					break;
				}
				case GrammarNodeType.NonTerminal: {
					this.AppendNonTerminal(indentLevel, (NonTerminal)node);
					break;
				}
			}
			// Writing the same node again, for example a shared term, overwrites its earlier
			// range; the last position written wins.
			this[node] = new TextPositionRange(startPosition, new TextPosition(this.lineIndex, this.characterIndex));
		}

		/// <summary>
		/// Appends a new line to the EBNF text.
		/// </summary>
		private void AppendLine() {
			this.ebnfText.AppendLine();
			this.lineIndex++;
			this.characterIndex = 0;
		}

		/// <summary>
		/// Appends a new line to the EBNF text with the specified text.
		/// </summary>
		/// <param name="text">The text to append.</param>
		private void AppendLine(String text) {
			this.ebnfText.AppendLine(text);
			this.lineIndex++;
			this.characterIndex = 0;
		}

		/// <summary>
		/// Appends a <see cref="NonTerminal"/>.
		/// </summary>
		/// <param name="indentLevel">The indention level.</param>
		/// <param name="symbol">The <see cref="NonTerminal"/> to append.</param>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Parsing.LLParser.Implementation.EbnfRepresentation.AppendLine(System.String)")]
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Parsing.LLParser.Implementation.EbnfRepresentation.Append(System.String)")]
		private void AppendNonTerminal(Int32 indentLevel, NonTerminal symbol) {
			// The rule name is followed by a line break, so the ": " definition starts on the next
			// line.
			this.AppendLine(symbol.Key ?? "null");
			if (symbol.Production != null) {
				this.Append(new String('\t', indentLevel + 1));
				this.Append(": ");
				this.AppendGrammarNode(indentLevel + 1, symbol.Production);
				this.AppendLine();
			}
			this.Append(new String('\t', indentLevel + 1));
			this.Append(";");
		}

		/// <summary>
		/// Returns whether the specified node has a multi-term expression that would require newlines to be added to the EBNF text to improve readability.
		/// </summary>
		/// <param name="node">The node to examine.</param>
		/// <returns>
		/// <c>true</c> if the node has a multi-term expression; otherwise, <c>false</c>.
		/// </returns>
		private Boolean HasMultipleTerms(IGrammarNode node) {
			switch (node.Type) {
				case GrammarNodeType.EbnfConcatenation:
				case GrammarNodeType.EbnfAlternation:
					return true;
				case GrammarNodeType.EbnfProduction:
					return this.HasMultipleTerms(((EbnfProduction)node).PatternExpression);
				case GrammarNodeType.EbnfQuantifier:
					// A quantifier counts as multi-term when its child does; for example (a b)*
					// wraps but a* does not.
					return this.HasMultipleTerms(((EbnfQuantifier)node).Child);
			}
			// Symbols and any other node types never cause wrapping.
			return false;
		}

		/// <summary>
		/// Gets the EBNF symbol for the range quantifier of the range term.
		/// </summary>
		/// <param name="term">The range term.</param>
		/// <returns>A string representing the quantifier operator.</returns>
		public static String GetEbnfRangeSuffix(EbnfQuantifier term) {
			if (term.Maximum.HasValue) {
				if ((term.Minimum == 0) && (term.Maximum == 1))
					return "?";

				// Any bounded range other than ? prints explicitly, for example minimum 2 and
				// maximum 5 gives "{2,5}".
				if ((term.Minimum >= 0) && (term.Maximum > 1))
					return "{" + term.Minimum + "," + term.Maximum.Value + "}";
			}
			else {
				if (term.Minimum == 0)
					return "*";

				if (term.Minimum == 1)
					return "+";
			}

			// Forms with no listed suffix print nothing, for example exactly once with maximum 1,
			// or a minimum of 2 with no maximum.
			return String.Empty;
		}

		/// <summary>
		/// Returns a string that represents the EBNF representation.
		/// </summary>
		/// <returns>
		/// A string that represents the EBNF representation.
		/// </returns>
		public override String ToString() {
			return this.ebnfText.ToString();
		}

	}

}
