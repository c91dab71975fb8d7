namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using System.Text;
	using QuaneniaSoftware.Products.Text.LLParser;

	/// <summary>
	/// Provides compilation services for a grammar.
	/// </summary>
	internal static class GrammarCompiler {

		/// <summary>
		/// Clears all parser match conditions.
		/// </summary>
		/// <param name="data">The grammar data.</param>
		private static void ClearAllMatchConditions(GrammarData data) {
			// Undoes partial results from a failed GenerateMatchConditions so that a later compile
			// starts from nulls; other node types are left untouched.
			foreach (var node in data.AllNodes) {
				switch (node.Type) {
					case GrammarNodeType.EbnfTerminal:
					case GrammarNodeType.EbnfNonTerminal:
					case GrammarNodeType.EbnfConcatenation:
					case GrammarNodeType.EbnfAlternation:
					case GrammarNodeType.EbnfQuantifier:
					case GrammarNodeType.EbnfProduction:
						var ebnfTerm = (EbnfTerm)node;
						ebnfTerm.MatchConditionCore = null;
						break;

					case GrammarNodeType.Terminal:
					case GrammarNodeType.NonTerminal:
						var symbol = (Symbol)node;
						symbol.MatchCondition = null;
						break;
				}
			}
		}

		/// <summary>
		/// Generates parser match conditions.
		/// </summary>
		/// <param name="data">The grammar data.</param>
		private static void GenerateMatchConditions(GrammarData data) {

			Stack<NonTerminal> tempStack;

			// Populate the NonTerminal.MatchCondition property for all nodes
			foreach (var nonTerminal in data.NonTerminals) {
				// A fresh stack per non-terminal means left recursion is detected only along the
				// chain of calls that starts at that non-terminal.
				tempStack = new Stack<NonTerminal>();
				GenerateMatchConditionsRecursive(data, tempStack, nonTerminal, false);
			}

			// Populate the EbnfNonTerminal.MatchConditionCore property and ensure the root for each
			//   non-terminal has a match condition
			foreach (var nonTerminal in data.NonTerminals) {
				// The non-terminal is pushed first so that alternation errors can report it
				// through Peek, and so that recursion back to it is caught as left recursion.
				tempStack = new Stack<NonTerminal>(new NonTerminal[] { nonTerminal });
				// fullTree forces every EBNF node to be recomputed even if an earlier pass already
				// cached a partial condition.
				GenerateMatchConditionsRecursive(data, tempStack, nonTerminal.Production.PatternExpression, true);
			}
			
		}

		/// <summary>
		/// Generates parser match conditions recursively.
		/// </summary>
		/// <param name="nonTerminalStack">The non-terminal being processed.</param>
		/// <param name="node">The grammar node being processed.</param>
		/// <param name="data">The grammar data.</param>
		/// <param name="fullTree">A value indicating whether to force a full tree analysis.</param>
		/// <returns>The resulting match condition.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static MatchCondition GenerateMatchConditionsRecursive(GrammarData data, Stack<NonTerminal> nonTerminalStack, IGrammarNode node, bool fullTree) {
			switch (node.Type) {
				case GrammarNodeType.EbnfAlternation:
					var ebnfAlternation = (EbnfAlternation)node;
					// Without fullTree a cached condition is reused, because each node's condition
					// is computed once per pass.
					if ((ebnfAlternation.MatchConditionCore == null) || fullTree) { 
						ebnfAlternation.MatchConditionCore = new MatchCondition();
						if (ebnfAlternation.Productions != null) {
							foreach (var ebnfProduction in ebnfAlternation.Productions) {
								var tempCondition = GenerateMatchConditionsRecursive(data, nonTerminalStack, ebnfProduction, fullTree);
								
								// Ensure there are no terminal references present in more than one EbnfProduction
								var id = ebnfAlternation.MatchConditionCore.GetIntersectingTokenId(tempCondition);
								if (id != null) {
									// The message uses the terminal's key when one is found for
									// the token id, and falls back to the raw id otherwise.
									var tempTerminal = data.Terminals.Where(t => t.Id == id.Value).FirstOrDefault();
									var tempNonTerminal = nonTerminalStack.Peek();
									throw new InvalidGrammarException(SR.GetString(SRName.ExEbnfAlternationMultipleTerminalReferences, tempNonTerminal.Key, (tempTerminal != null) ? tempTerminal.Key : ("Token ID: " + id.Value), ebnfProduction.ToEbnfString()));
								}
								
								ebnfAlternation.MatchConditionCore.Merge(tempCondition);
							}
						}
					}
					return ebnfAlternation.MatchConditionCore;

				case GrammarNodeType.EbnfConcatenation:
					var ebnfConcatenation = (EbnfConcatenation)node;
					if ((ebnfConcatenation.MatchConditionCore == null) || fullTree) {
						ebnfConcatenation.MatchConditionCore = new MatchCondition();
						if (ebnfConcatenation.Terms != null) {

							// When traversing terms of a concatenation, stop once the first required term is found
							var useCondition = true;
							foreach (var ebnfTerm in ebnfConcatenation.Terms) {
								var termCondition = GenerateMatchConditionsRecursive(data, nonTerminalStack, ebnfTerm, fullTree);
								if (useCondition) {
									// Leading optional terms add their first tokens; for example,
									// in a? b c the condition is first(a) plus first(b), and c is
									// excluded.
									ebnfConcatenation.MatchConditionCore.Merge(termCondition);
									
									var quantifier = ebnfTerm as EbnfQuantifier;
									// Any term that is not a quantifier, or a quantifier with a
									// minimum of at least 1, must consume input, so later terms
									// cannot start the match.
									if ((quantifier == null) || (quantifier.Minimum > 0))
										useCondition = false;
								}
								
								// In a full-tree pass the loop keeps going so that later terms
								// still get their own conditions, even though they do not
								// contribute to this one.
								if (!fullTree && !useCondition) break;
							}

						}
					}
					return ebnfConcatenation.MatchConditionCore;

				case GrammarNodeType.EbnfNonTerminal:
					var ebnfNonTerminal = (EbnfNonTerminal)node;
					// No fullTree check here, so the non-terminal's cached condition is reused;
					// this keeps the first pass from descending again.
					if (ebnfNonTerminal.MatchConditionCore == null)
						ebnfNonTerminal.MatchConditionCore = GenerateMatchConditionsRecursive(data, nonTerminalStack, ebnfNonTerminal.NonTerminal, fullTree);
					return ebnfNonTerminal.MatchConditionCore;

				case GrammarNodeType.EbnfProduction:
					var ebnfProduction2 = (EbnfProduction)node;
					if ((ebnfProduction2.MatchConditionCore == null) || fullTree)
						ebnfProduction2.MatchConditionCore = GenerateMatchConditionsRecursive(data, nonTerminalStack, ebnfProduction2.PatternExpression, fullTree);
					return ebnfProduction2.MatchConditionCore;

				case GrammarNodeType.EbnfQuantifier:
					var ebnfQuantifier = (EbnfQuantifier)node;
					if ((ebnfQuantifier.MatchConditionCore == null) || fullTree)
						ebnfQuantifier.MatchConditionCore = GenerateMatchConditionsRecursive(data, nonTerminalStack, ebnfQuantifier.Child, fullTree);
					return ebnfQuantifier.MatchConditionCore;

				case GrammarNodeType.EbnfTerminal:
					var ebnfTerminal = (EbnfTerminal)node;
					if (ebnfTerminal.MatchConditionCore == null)
						ebnfTerminal.MatchConditionCore = GenerateMatchConditionsRecursive(data, nonTerminalStack, ebnfTerminal.Terminal, fullTree);
					return ebnfTerminal.MatchConditionCore;

				case GrammarNodeType.NonTerminal:
					var nonTerminal = (NonTerminal)node;
					if (nonTerminal.MatchCondition == null) {
						
						// Check for left recursion
						if (nonTerminalStack.Contains(nonTerminal)) {
							var builder = new StringBuilder();
							var arr = nonTerminalStack.ToArray();
							// Stack.ToArray returns top first, so it is reversed to print the
							// chain from the outermost non-terminal inward.
							Array.Reverse(arr);
							foreach (var n in arr)
								builder.AppendFormat(CultureInfo.InvariantCulture, "{0} -> {1}", Environment.NewLine, n.Key);
							builder.AppendFormat(CultureInfo.InvariantCulture, "{0} -> {1}", Environment.NewLine, nonTerminal.Key);
							throw new InvalidGrammarException(SR.GetString(SRName.ExNonTerminalAllowsLeftRecursion, nonTerminal.Key, builder.ToString()));
						}

						var hasCustomMatchCallback = (nonTerminal.CanMatchCallback != null);
						// A custom callback replaces the production-based condition, and recursion
						// is not checked through that production.
						if (hasCustomMatchCallback) {
							nonTerminal.MatchCondition = new MatchCondition();
							nonTerminal.MatchCondition.SetCallback(nonTerminal.CanMatchCallback);
						} else {
							nonTerminalStack.Push(nonTerminal);
							nonTerminal.MatchCondition = GenerateMatchConditionsRecursive(data, nonTerminalStack, nonTerminal.Production.PatternExpression, fullTree);
							// The pop must pair with the push; an exception here leaves the stack
							// dirty, but the caller discards it.
							nonTerminalStack.Pop();
						}
					}
					return nonTerminal.MatchCondition;
				
				case GrammarNodeType.Terminal:
					var terminal = (Terminal)node;
					if (terminal.MatchCondition == null) {
						var hasCustomMatchCallback = (terminal.CanMatchCallback != null);
						if (hasCustomMatchCallback) {
							terminal.MatchCondition = new MatchCondition();
							terminal.MatchCondition.SetCallback(terminal.CanMatchCallback);
						} else
							terminal.MatchCondition = new MatchCondition(terminal);
					}
					return terminal.MatchCondition;

				default:
					throw new InvalidGrammarException(SR.GetString(SRName.ExGrammarNodeInvalid, node));
			}
		}
		
		/// <summary>
		/// Marks all compiled nodes in the grammar as compiled.
		/// </summary>
		/// <param name="data">The grammar data.</param>
		private static void MarkAllNodesAsCompiled(GrammarData data) {
			// Mark all nodes as compiled to ensure no additional modifications are allowed
			foreach (var node in data.AllNodes) {
				// Assigning Grammar is what makes a node report IsCompiled, which then blocks
				// setters such as Terminal and Root.
				if (node != null) node.Grammar = data.Grammar;
			}
		}

		/// <summary>
		/// Ensures no grammar nodes in the grammar are currently compiled.
		/// </summary>
		/// <param name="data">The grammar data.</param>
		/// <exception cref="InvalidGrammarException">
		///   <para>There are nodes in the grammary that are currently compiled.</para>
		/// </exception>
		private static void ValidateNoCompiledNodes(GrammarData data) {
			foreach (var node in data.AllNodes) {
				if (node != null && node.IsCompiled) {
					throw new InvalidGrammarException(SR.GetString(SRName.ExGrammarNodeAlreadyCompiled, node));
				}
			}
		}

		/// <summary>
		/// Compiles the specified grammar into parser code for efficient access.
		/// </summary>
		/// <param name="grammar">The grammar to compile.</param>
		public static GrammarData Compile(Grammar grammar) {
			if (grammar == null) throw new ArgumentNullException("grammar");

			// Validate runs first so that a missing root or a node used twice by mistake fails
			// before any state changes.
			grammar.Validate();

			var data = grammar.CreateGrammarData();

			// A node already compiled into another grammar cannot be shared, since its cached
			// match conditions belong to that grammar.
			ValidateNoCompiledNodes(data);

			try {
				// Generate match conditions
				GenerateMatchConditions(data);
			} catch (InvalidGrammarException) {
				// Only InvalidGrammarException triggers the cleanup; other exceptions leave any
				// partial conditions in place.
				ClearAllMatchConditions(data);
				throw;
			}

			// Marked only after match conditions succeed, so a failed compile does not lock the
			// nodes.
			MarkAllNodesAsCompiled(data);

			// Compile the parser code
			var tempParserOptions = new ParserOptions() {
				IsDebuggingEnabled = false,
				IsErrorReportingEnabled = true,
				TreeConstructionMode = TreeConstructionMode.Normal
			};
			var tempParserCompiler = new ParserCompiler();
			data.Code = tempParserCompiler.Compile(tempParserOptions, data.AllNodes, grammar.RootTerm);
			
			// Clear temp data to save memory; we will suspend it directly from the GrammarData
			data.AllNodes.Clear();

			return data;
		}
		
		/// <summary>
		/// Compiles the specified grammar into parser code for efficient access.
		/// </summary>
		/// <param name="grammar">The grammar to compile.</param>
		public static GrammarData RecompileForDebugging(Grammar grammar) {
			// Skips validation, match-condition generation and marking, and relies on an earlier
			// Compile having done them on the same nodes.
			var data = grammar.CreateGrammarData();

			// Compile the parser code
			var tempParserOptions = new ParserOptions() {
				IsDebuggingEnabled = true,
				IsErrorReportingEnabled = true,
				TreeConstructionMode = TreeConstructionMode.Normal
			};
			var tempParserCompiler = new ParserCompiler();
			data.Code = tempParserCompiler.Compile(tempParserOptions, data.AllNodes, data.Grammar.RootTerm);

			// Clear temp data to save memory; we will suspend it directly from the GrammarData
			data.AllNodes.Clear();

			return data;
		}

	}
}
