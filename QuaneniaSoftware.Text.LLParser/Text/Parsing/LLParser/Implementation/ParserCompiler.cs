using QuaneniaSoftware.Products.Text.LLParser;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {

	/// <summary>
	/// Represents a compiler that generates <see cref="ParserCode"/> from <see cref="IGrammarNode"/> instances.
	/// </summary>
	internal class ParserCompiler {
		private const int UnknownCodePosition = -1;

		private int codePosition;
		private List<int> codes = new List<int>();
		private Dictionary<IGrammarNode, GrammarNodeData> grammarNodeHash = new Dictionary<IGrammarNode, GrammarNodeData>();
		private List<IGrammarNode> grammarNodeTable = new List<IGrammarNode>();
		private Dictionary<string, int> stringHash = new Dictionary<string, int>();
		private List<string> stringTable = new List<string>();
		private List<ParserErrorCallback> errorCallbackTable = new List<ParserErrorCallback>();
		private List<ParserCallback> generalCallbackTable = new List<ParserCallback>();
		private IParserOptions options;

		/// <summary>
		/// Clears all temporary data for the compiler.
		/// </summary>
		private void ClearData() {
			this.codePosition = 0;
			this.codes.Clear();
			this.errorCallbackTable.Clear();
			this.generalCallbackTable.Clear();
			this.grammarNodeHash.Clear();
			this.grammarNodeTable.Clear();
			this.stringHash.Clear();
			this.stringTable.Clear();
		}

		/// <summary>
		/// Creates the data for the <see cref="IGrammarNode"/> collection.
		/// </summary>
		/// <param name="allNodes">All <see cref="IGrammarNode"/> instances.</param>
		private void CreateGrammarNodeData(IEnumerable<IGrammarNode> allNodes) {
			foreach (IGrammarNode node in allNodes) {
				// A node listed twice keeps its first table entry but has its hash entry replaced
				// by a later index.
				this.grammarNodeHash[node] = new GrammarNodeData() {
					Index = this.grammarNodeTable.Count,
					CodePosition = UnknownCodePosition
				};
				this.grammarNodeTable.Add(node);
			}
		}

		/// <summary>
		/// Emits an operation that references a callback implementation.
		/// </summary>
		/// <typeparam name="T">The type of callback.</typeparam>
		/// <param name="opCode">The op code.</param>
		/// <param name="callbackTable">The <see cref="List{T}"/> containing callback implementations.</param>
		/// <param name="callback">The callback object to emit an op code for.</param>
		private void EmitCallbackOp<T>(int opCode, List<T> callbackTable, T callback) {
			// Callbacks are matched by equality, so one delegate used in many places takes a
			// single table slot.
			int index = callbackTable.IndexOf(callback);
			if (index == -1) {
				index = callbackTable.Count;
				callbackTable.Add(callback);
			}
			this.EmitOp(opCode, index);
		}

		/// <summary>
		/// Emits a complete callback operation.
		/// </summary>
		/// <param name="callback">The callback.</param>
		private void EmitCompleteCallbackOp(ParserCallback callback) {
			this.EmitCallbackOp<ParserCallback>(-25, this.generalCallbackTable, callback);
		}

		/// <summary>
		/// Emits an error callback operation.
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="allowErrorReporting"><c>true</c> if the expected match-node is also emitted upon the callback returning true; otherwise, <c>false</c>.</param>
		private void EmitErrorCallbackOp(ParserErrorCallback callback, bool allowErrorReporting) {
			this.EmitCallbackOp<ParserErrorCallback>(allowErrorReporting ? -23 : -22, this.errorCallbackTable, callback);
		}

		/// <summary>
		/// Emits an IF block.
		/// </summary>
		/// <param name="opCode">The op code.</param>
		/// <param name="parameter">The parameter.</param>
		/// <param name="trueStatements">The true statements.</param>
		/// <param name="falseStatements">The false statements.</param>
		private void EmitIfStatement(int opCode, int? parameter, Action trueStatements, Action falseStatements) {
			if (trueStatements == null) throw new ArgumentNullException("trueStatements");

			// Save position of the start opCode
			int startPosition = this.codePosition;

			// Emit start of if code
			if (parameter != null)
				this.EmitOp(opCode, parameter.Value, -1);
			else
				this.EmitOp(opCode, -1);

			// Emit statements for true segment
			trueStatements();
			// The jump emitted next, when false statements exist, starts here, so its target slot
			// is truePosition + 1.
			int truePosition = this.codePosition;

			// If false statements exist...
			if (falseStatements != null) {
				// Emit end of true segment
				this.EmitOp(-10, new int[] { -1 });
			}

			// Set end position of the start opCode
			this.codes[startPosition + (parameter.HasValue ? 2 : 1)] = this.codePosition;

			// If false statements exist...
			if (falseStatements != null) {
				// Emit statements for false segment
				falseStatements();

				// Set end position of the start opCode
				this.codes[truePosition + 1] = this.codePosition;
			}

		}

		/// <summary>
		/// Emits an initialize callback operation.
		/// </summary>
		/// <param name="callback">The callback.</param>
		private void EmitInitializeCallbackOp(ParserCallback callback) {
			this.EmitCallbackOp<ParserCallback>(-20, this.generalCallbackTable, callback);
		}

		/// <summary>
		/// Emits an operation for the parser.
		/// </summary>
		/// <param name="opCode">The op code.</param>
		/// <param name="args">An optional array of arguments related to the op code.</param>
		private void EmitOp(int opCode, params int[] args) {

			// Add the opCode
			this.codes.Add(opCode);

			// Add any optional arguments
			if (args != null) {
				foreach (int arg in args)
					this.codes.Add(arg);
			}

			// Update overall length
			this.codePosition = this.codes.Count;

		}

		/// <summary>
		/// Emits operations for an <see cref="EbnfTerm"/> instance.
		/// </summary>
		/// <param name="ebnfTerm">The extended Backus-Naur form (EBNF) term.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void EmitParseEbnfTerm(EbnfTerm ebnfTerm) {
			if (this.options.IsDebuggingEnabled) {
				this.EmitOp(-90, new int[] { this.grammarNodeHash[ebnfTerm].Index });
				this.EmitOp(-92);
			}

			// If class exists...
			if (ebnfTerm.InitializeCallback != null)
				this.EmitInitializeCallbackOp(ebnfTerm.InitializeCallback);

			GrammarNodeType nodeType = ebnfTerm.Type;
			switch (nodeType) {

				case GrammarNodeType.EbnfAlternation:
					Action emitSetBranchLabelAction = null;
					EbnfAlternation ebnfAlternation = (EbnfAlternation)ebnfTerm;

					List<int> goToEndOpCodePositions = new List<int>();
					foreach (EbnfProduction childEbnfProduction in ebnfAlternation.Productions) {
						Action emitChildProductionStart = null;
						Action emitChildProductionEnd = null;

						if (this.options.IsDebuggingEnabled) {
							this.EmitOp(-90, new int[] { this.grammarNodeHash[childEbnfProduction].Index });
							this.EmitOp(-93);
						}

						this.EmitIfStatement(
							(childEbnfProduction.MatchConditionCore.HasCallbacks ? -61 : -60),
							this.grammarNodeHash[childEbnfProduction].Index,
							(emitChildProductionStart ?? (emitChildProductionStart = () => {
								if (this.options.IsDebuggingEnabled)
									this.EmitOp(-91, new int[] { this.grammarNodeHash[childEbnfProduction].Index });

								this.EmitParseEbnfTerm(childEbnfProduction);

								// Goto after
								goToEndOpCodePositions.Add(this.codePosition + 1);
								this.EmitOp(-10, new int[] { -1 });
							})),
							(emitChildProductionEnd ?? (emitChildProductionEnd = () => {
								if (this.options.IsDebuggingEnabled)
									this.EmitOp(-91, new int[] { this.grammarNodeHash[childEbnfProduction].Index });
							}))
						);
					}

					// Reached only when no branch matched, since each matched branch jumps past
					// it.
					this.EmitOp(-45);

					// Set branch points
					foreach (int goToEndOpCodePosition in goToEndOpCodePositions)
						this.codes[goToEndOpCodePosition] = this.codePosition;

					// If regular tree...
					if (this.options.TreeConstructionMode != TreeConstructionMode.None) {
						this.EmitIfStatement(-41, null, (emitSetBranchLabelAction ?? (emitSetBranchLabelAction = () => {
							this.EmitOp(-74, this.EmitString(ebnfAlternation.Label));
						})), null);
					}

					break;

				case GrammarNodeType.EbnfConcatenation:
					Action emitChildTermCheckAction = null;
					EbnfConcatenation ebnfConcatenation = (EbnfConcatenation)ebnfTerm;

					List<int> concatGoToEndOpCodePositions = new List<int>();
					foreach (EbnfTerm childEbnfTerm in ebnfConcatenation.Terms) {
						this.EmitParseEbnfTerm(childEbnfTerm);
						this.EmitIfStatement(-42, null, (emitChildTermCheckAction ?? (emitChildTermCheckAction = () => {
							this.EmitOp(-45);

							// Goto after
							concatGoToEndOpCodePositions.Add(this.codePosition + 1);
							this.EmitOp(-10, new int[] { -1 });
						})), null);
					}

					this.EmitOp(-44);

					// Set branch points
					foreach (int goToEndOpCodePosition in concatGoToEndOpCodePositions)
						this.codes[goToEndOpCodePosition] = this.codePosition;

					break;

				case GrammarNodeType.EbnfNonTerminal:
					Action emitSetLabelAction = null;
					EbnfNonTerminal nonTerminal = (EbnfNonTerminal)ebnfTerm;

					// Emit op codes for non-terminal
					this.EmitOp(-50, this.grammarNodeHash[nonTerminal.NonTerminal].Index);

					// If regular tree...
					if (this.options.TreeConstructionMode != TreeConstructionMode.None) {
						this.EmitIfStatement(-41, null, (emitSetLabelAction ?? (emitSetLabelAction = () => {
							this.EmitOp(-74, this.EmitString(nonTerminal.Label));
						})), null);
					}

					break;

				case GrammarNodeType.EbnfQuantifier:
					Action emitQuantifierAllMatchLabelAction = null;
					EbnfQuantifier ebnfQuantifier = (EbnfQuantifier)ebnfTerm;

					// If tree...
					if (this.options.TreeConstructionMode != TreeConstructionMode.None) {
						if (ebnfQuantifier.IsScope) this.EmitOp(-75);
					}

					// Optimize 0 or once optional...
					if (((ebnfQuantifier.Minimum == 0) && (ebnfQuantifier.Maximum == 1))) {
						if (this.options.IsDebuggingEnabled) {
							this.EmitOp(-90, new int[] { this.grammarNodeHash[ebnfQuantifier.Child].Index });
							this.EmitOp(-93);
						}

						this.EmitIfStatement(
							(ebnfQuantifier.MatchConditionCore.HasCallbacks ? -61 : -60),
							this.grammarNodeHash[ebnfQuantifier.Child].Index,
							() => {
								if (this.options.IsDebuggingEnabled)
									this.EmitOp(-91, new int[] { this.grammarNodeHash[ebnfQuantifier.Child].Index });

								this.EmitParseEbnfTerm(ebnfQuantifier.Child);
								this.EmitIfStatement(-43, null, () => {
									if (this.options.TreeConstructionMode != TreeConstructionMode.None) {
										if (!String.IsNullOrEmpty(ebnfQuantifier.Label))
											this.EmitOp(-72, this.EmitString(ebnfQuantifier.Label));
										else
											this.EmitOp(-73);
									}
								}, null);
							},
							() => {
								if (this.options.IsDebuggingEnabled)
									this.EmitOp(-91, new int[] { this.grammarNodeHash[ebnfQuantifier.Child].Index });

								if (this.options.TreeConstructionMode != TreeConstructionMode.None) {
									if (!String.IsNullOrEmpty(ebnfQuantifier.Label))
										this.EmitOp(-72, this.EmitString(ebnfQuantifier.Label));
									else
										this.EmitOp(-73);
								}

								this.EmitOp(-44);
							}
						);
					}

					// Normal range
					else {
						// If range...
						bool isRange;
						if (ebnfQuantifier.Maximum != null) {
							this.EmitOp(-30, ebnfQuantifier.Minimum, (ebnfQuantifier.Maximum.Value));
							isRange = true;
						}

						// Not a range (single quantifier)...
						else {
							this.EmitOp(-35, ebnfQuantifier.Minimum);
							isRange = false;
						}

						// Set start position...
						int startPosition = this.codePosition;
						// Both positions are always overwritten, since each branch of the if
						// statement below is emitted exactly once.
						int breakLoopCodePosition1 = 0;
						int breakLoopCodePosition2 = 0;

						if (this.options.IsDebuggingEnabled) {
							this.EmitOp(-90, new int[] { this.grammarNodeHash[ebnfQuantifier.Child].Index });
							this.EmitOp(-93);
						}

						this.EmitIfStatement(
							(ebnfQuantifier.MatchConditionCore.HasCallbacks ? -61 : -60),
							this.grammarNodeHash[ebnfQuantifier.Child].Index,
							() => {
								if (this.options.IsDebuggingEnabled)
									this.EmitOp(-91, new int[] { this.grammarNodeHash[ebnfQuantifier.Child].Index });

								this.EmitParseEbnfTerm(ebnfQuantifier.Child);
								this.EmitIfStatement(-42, null, (emitQuantifierAllMatchLabelAction ?? (emitQuantifierAllMatchLabelAction = () => {
									// The lambda runs while the if block is emitted, so this
									// position is known before the patch below. Both break ops
									// jump past the closing -44 op.
									breakLoopCodePosition1 = this.codePosition;
									if (isRange)
										this.EmitOp(-32, -1);
									else
										this.EmitOp(-37, -1);
								})), null);
							},
							() => {
								if (this.options.IsDebuggingEnabled)
									this.EmitOp(-91, new int[] { this.grammarNodeHash[ebnfQuantifier.Child].Index });

								breakLoopCodePosition2 = this.codePosition;
								if (isRange)
									this.EmitOp(-31, -1);
								else
									this.EmitOp(-36, -1);
							}
						);

						if (isRange)
							this.EmitOp(-33, startPosition);
						else
							this.EmitOp(-38, startPosition);

						this.EmitOp(-44);

						// The break op's target sits one slot after its op code.
						this.codes[breakLoopCodePosition1 + 1] = this.codePosition;
						this.codes[breakLoopCodePosition2 + 1] = this.codePosition;

					}

					if (this.options.TreeConstructionMode != TreeConstructionMode.None) {
						if (ebnfQuantifier.IsScope) {
							if (!String.IsNullOrEmpty(ebnfQuantifier.Label)) {
								this.EmitOp(-79, this.EmitString(ebnfQuantifier.Label));
							}
							else {
								this.EmitOp(-80);
							}
						}
					}

					break;

				case GrammarNodeType.EbnfProduction:
					Action emitSetTreeConstructorAction = null;
					EbnfProduction ebnfProduction = (EbnfProduction)ebnfTerm;

					// If tree...
					if (this.options.TreeConstructionMode == TreeConstructionMode.None || ebnfProduction.SkipForTreeConstruction) {
						this.EmitParseEbnfTerm(ebnfProduction.PatternExpression);
					}
					else {
						// Opens a scope that the -40 branch closes with -77, -78 or -76, and the
						// false branch closes with -76.
						this.EmitOp(-75);
						this.EmitParseEbnfTerm(ebnfProduction.PatternExpression);
						this.EmitIfStatement(-40, null, (emitSetTreeConstructorAction ?? (emitSetTreeConstructorAction = () => {
							if (this.options.TreeConstructionMode == TreeConstructionMode.DefaultOnly)
								this.EmitOp(-78, this.grammarNodeHash[ebnfProduction].Index);
							else if (ebnfProduction.TreeConstructor != null)
								this.EmitOp(-77, this.grammarNodeHash[ebnfProduction].Index);
							else
								this.EmitOp(-76);
							this.EmitOp(-44);
						})), () => {
							this.EmitOp(-76);
							this.EmitOp(-45);
						});
					}
					break;

				case GrammarNodeType.EbnfTerminal:
					EbnfTerminal terminal = (EbnfTerminal)ebnfTerm;

					int opCode, terminalParameter;
					// Terminals without a match callback are tested by Id when one is set, else by
					// their key string; otherwise by the terminal's node index so the callback can
					// be found.
					if (terminal.Terminal.CanMatchCallback == null)
						opCode = (terminal.Terminal.Id != null ? -63 : -64);
					else
						opCode = -65;
					if (terminal.Terminal.CanMatchCallback == null)
						terminalParameter = (terminal.Terminal.Id != null ? terminal.Terminal.Id.Value : this.EmitString(terminal.Terminal.Key));
					else
						terminalParameter = this.grammarNodeHash[terminal].Index;

					this.EmitIfStatement(opCode, terminalParameter, () => {
						if (this.options.TreeConstructionMode != TreeConstructionMode.None) {
							if (!String.IsNullOrEmpty(terminal.Label)) {
								this.EmitOp(-70, this.EmitString(terminal.Label));
							}
							else {
								this.EmitOp(-71);
							}
						}
						else {
							this.EmitOp(-62);
						}
					}, null);

					break;

				default:
					throw new InvalidOperationException(String.Format(CultureInfo.CurrentCulture, SR.GetString(SRName.ExGrammarNodeInvalid), ebnfTerm));

			}

			// The first two branches cover terms with no callbacks, where only an expected-match
			// report is needed on failure.
			if ((ebnfTerm.SuccessCallback == null) && (ebnfTerm.ErrorCallback == null) && this.options.IsErrorReportingEnabled && (ebnfTerm.Type == GrammarNodeType.EbnfTerminal)) {
				this.EmitIfStatement(-43, null, () => {
					this.EmitOp(-66, this.grammarNodeHash[((EbnfTerminal)(ebnfTerm)).Terminal].Index);
				}, null);
			}
			else if ((ebnfTerm.SuccessCallback == null) && (ebnfTerm.ErrorCallback == null) && this.options.IsErrorReportingEnabled && (ebnfTerm.Type == GrammarNodeType.EbnfNonTerminal) && ebnfTerm.CanReportErrors) {
				this.EmitIfStatement(-43, null, () => {
					this.EmitOp(-67, this.grammarNodeHash[((EbnfNonTerminal)(ebnfTerm)).NonTerminal].Index);
				}, null);
			}
			else if ((ebnfTerm.SuccessCallback != null) || (ebnfTerm.ErrorCallback != null) || (this.options.IsErrorReportingEnabled && ebnfTerm.CanReportErrors)) {
				this.EmitIfStatement(-41, null, () => {
					if (ebnfTerm.SuccessCallback != null) {
						this.EmitSuccessCallbackOp(ebnfTerm.SuccessCallback);
					}
				}, () => {
					// Only terminals, and non-terminals that can report errors, have an expected
					// node to report.
					bool allowErrorReporting = ((this.options.IsErrorReportingEnabled && ((ebnfTerm.Type == GrammarNodeType.EbnfTerminal) || ((ebnfTerm.Type == GrammarNodeType.EbnfNonTerminal) && ebnfTerm.CanReportErrors))));

					if (ebnfTerm.ErrorCallback != null) {
						// Emit error op code
						this.EmitErrorCallbackOp(ebnfTerm.ErrorCallback, allowErrorReporting);

						// Reset label if allow true...
						if (allowErrorReporting) {
							// The expected node is reported only when the error callback leaves
							// the -40 condition true.
							this.EmitIfStatement(-40, null, () => {
								if (ebnfTerm.Type == GrammarNodeType.EbnfTerminal)
									this.EmitOp(-66, this.grammarNodeHash[((EbnfTerminal)(ebnfTerm)).Terminal].Index);
								else
									this.EmitOp(-67, this.grammarNodeHash[((EbnfNonTerminal)(ebnfTerm)).NonTerminal].Index);
							}, null);
						}

						// Force failure
						this.EmitOp(-24);
					}
					else {
						if (allowErrorReporting) {
							if (ebnfTerm.Type == GrammarNodeType.EbnfTerminal)
								this.EmitOp(-66, this.grammarNodeHash[((EbnfTerminal)(ebnfTerm)).Terminal].Index);
							else
								this.EmitOp(-67, this.grammarNodeHash[((EbnfNonTerminal)(ebnfTerm)).NonTerminal].Index);
						}
					}
				});
			}

			// If complete callback exists...
			if (ebnfTerm.CompleteCallback != null)
				this.EmitCompleteCallbackOp(ebnfTerm.CompleteCallback);

			// Closes the debug scope opened at method entry; it must stay last so nested scopes
			// close first.
			if (this.options.IsDebuggingEnabled)
				this.EmitOp(-91, new int[] { this.grammarNodeHash[ebnfTerm].Index });

		}

		/// <summary>
		/// Emits a string and returns its index.
		/// </summary>
		/// <param name="data">The string to emit.</param>
		/// <returns>The index of the string.</returns>
		private int EmitString(string data) {
			// A null string shares the entry of the empty string, so both map to the same index.
			if (data == null)
				data = String.Empty;

			// Already exists...
			if (this.stringHash.ContainsKey(data))
				return this.stringHash[data];

			// Add new
			int index = this.stringTable.Count;
			this.stringTable.Add(data);
			this.stringHash[data] = index;
			return index;
		}

		/// <summary>
		/// Emits a success callback operation.
		/// </summary>
		/// <param name="callback">The callback.</param>
		private void EmitSuccessCallbackOp(ParserCallback callback) {
			this.EmitCallbackOp<ParserCallback>(-21, this.generalCallbackTable, callback);
		}

		/// <summary>
		/// Fixes pending non-terminal call instructions to go to the correct position.
		/// </summary>
		private void FixPendingGoToNonTerminals() {
			for (int index = 0; index < this.codes.Count; index++) {
				// The scan goes over instruction arguments as well as op codes, so an argument
				// equal to -50 would also be rewritten.
				if (this.codes[index] == -50) {
					this.codes[index] = -51;
					// The -50 argument holds a grammar node index; it becomes the code position of
					// that non-terminal's block and the op becomes -51. This runs after every
					// block is emitted, since a call may refer to a block placed later.
					this.codes[index + 1] = this.grammarNodeHash[this.grammarNodeTable[this.codes[index + 1]]].CodePosition;
				}
			}
		}

		/// <summary>
		/// Compiles the specified grammar into a block of code.
		/// </summary>
		/// <param name="parserOptions">The parser options.</param>
		/// <param name="allNodes">All <see cref="IGrammarNode"/> instances.</param>
		/// <param name="rootTerm">The root term.</param>
		/// <returns>A <see cref="ParserCode"/> instance.</returns>
		public ParserCode Compile(IParserOptions parserOptions, IEnumerable<IGrammarNode> allNodes, EbnfNonTerminal rootTerm) {
			if (parserOptions == null) throw new ArgumentNullException("parserOptions");
			if (allNodes == null) throw new ArgumentNullException("allNodes");
			if (rootTerm == null) throw new ArgumentNullException("rootTerm");

			this.options = parserOptions;

			// Create grammar node tables
			this.CreateGrammarNodeData(allNodes);

			// Generate main parser code block
			this.EmitParseEbnfTerm(rootTerm);
			// Ends the main block; each non-terminal block that follows ends the same way.
			this.EmitOp(-11);

			// Generate non-terminal code blocks
			foreach (GrammarNodeData data in this.grammarNodeHash.Values) {
				// Only nodes that are NonTerminal get a code block; their CodePosition stays -1
				// otherwise.
				NonTerminal nonTerminal = this.grammarNodeTable[data.Index] as NonTerminal;
				if (nonTerminal != null) {
					data.CodePosition = this.codePosition;
					this.EmitParseEbnfTerm(nonTerminal.Production);
					this.EmitOp(-11);
				}
			}

			// Fix go-to placeholders
			this.FixPendingGoToNonTerminals();

			// Get match conditions
			List<MatchCondition> matchConditionCores = new List<MatchCondition>();
			// One entry per node table index, null for nodes that are not terms, so indices line
			// up with the node table.
			foreach (IGrammarNode node in this.grammarNodeTable) {
				EbnfTerm ebnfTerm = node as EbnfTerm;
				if (ebnfTerm != null)
					matchConditionCores.Add(ebnfTerm.MatchConditionCore);
				else
					matchConditionCores.Add(null);
			}

			// Get resulting data
			ParserCode compiledCode = new ParserCode(this.codes.ToArray(), this.stringTable.ToArray(), this.grammarNodeTable.ToArray(), matchConditionCores.ToArray(), this.generalCallbackTable.ToArray(), this.errorCallbackTable.ToArray());
			compiledCode.IsDebuggingEnabled = this.options.IsDebuggingEnabled;

			// Clear temporary data
			this.ClearData();

			return compiledCode;
		}

		/// <summary>
		/// Provides a data class for grammar nodes.
		/// </summary>
		private class GrammarNodeData {

			/// <summary>
			/// Gets or sets the code position.
			/// </summary>
			/// <value>The code position.</value>
			public int CodePosition { get; set; }

			/// <summary>
			/// Gets or sets the index.
			/// </summary>
			/// <value>The index.</value>
			public int Index { get; set; }
		}

		/// <summary>
		/// Represents a method that emits statements.
		/// </summary>
		private delegate void Action();
	}
}
