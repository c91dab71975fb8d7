using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using QuaneniaSoftware.Products.Text.LLParser;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Parsing.LLParser.Debugging;
using QuaneniaSoftware.Text.Parsing.LLParser.Debugging.Implementation;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	/// <summary>
	/// Represents compiled parser code.
	/// </summary>
	internal class ParserCode {

		// Called By ParseCore When Success or Failure Completed
		private const int Success = 1;
		private const int Failure = 0;

		private object mutex = new object();
		private int[] callStack;
		private int callStackSize;
		private int codePosition;
		private int[] codes;
		private IControllableDebuggerState debuggerState;
		private ParserErrorCallback[] errorCallbackTable;
		private ParserCallback[] generalCallbackTable;
		private IGrammarNode[] grammarNodeTable;
		private int[] intStack;
		private int intStackSize;
		private TextPosition? lastErrorPosition;
		private MatchCondition[] matchConditionTable;
		private int opCode;
		private string[] stringTable;

		/// <summary>
		/// Initializes a new instance of the <see cref="ParserCode"/> class.
		/// </summary>
		/// <param name="codes">Compiled parsing instructions.</param>
		/// <param name="stringTable">
		/// An array of strings to index into for labels or key terminal names.
		/// </param>
		/// <param name="grammarNodeTable">An array of grammar nodes.</param>
		/// <param name="matchConditionTable">
		/// An array of match conditions to index into.
		/// </param>
		/// <param name="generalCallbackTable">
		/// An array of callbacks to index into for Before/After callbacks.
		/// </param>
		/// <param name="errorCallbackTable">An array of callbacks to index into for errors.</param>
		public ParserCode(int[] codes, string[] stringTable, IGrammarNode[] grammarNodeTable, MatchCondition[] matchConditionTable, ParserCallback[] generalCallbackTable, ParserErrorCallback[] errorCallbackTable) {
			this.codes = codes;
			this.stringTable = stringTable;
			this.grammarNodeTable = grammarNodeTable;
			this.matchConditionTable = matchConditionTable;
			this.generalCallbackTable = generalCallbackTable;
			this.errorCallbackTable = errorCallbackTable;

			// opCode is primed with the first instruction, so codes must contain at least one
			// element.
			this.opCode = codes[0];
			// These are starting capacities only. PushCall and PushInt double them as needed.
			this.callStack = new int[20];
			this.intStack = new int[100];
		}

		/// <summary>
		/// Gets or sets a value indicating whether debugging is enabled.
		/// </summary>
		/// <value>
		/// <c>true</c> if debugging is enabled; otherwise, <c>false</c>.
		/// </value>
		public bool IsDebuggingEnabled { get; set; }

		/// <summary>
		/// Checks for breakpoints.
		/// </summary>
		/// <param name="debugger">The current debugger.</param>
		/// <returns>
		/// <c>true</c> to stop the parsing; otherwise, <c>false</c> to keep running.
		/// </returns>
		private bool DebuggerCheckForBreakpoint(IDebugger debugger, bool isBreakForCanMatch) {
			// A break happens when the term stack has been popped back to the step level, or at
			// once when a nonterminal breakpoint matches.
			bool isBreakingOn = false;

			debuggerState.IsBreakForCanMatch = isBreakForCanMatch;

			// Check for stepping off a nonterminal
			if (debuggerState.TermStack.Count <= debuggerState.BreakTermStackLevel)
				isBreakingOn = true;

			// Check for nonterminal breakpoints
			if (!isBreakingOn) {
				if (debuggerState.TermStack.Count > 0) {
					EbnfTermProxy proxy = debuggerState.TermStack.Peek() as EbnfTermProxy;
					if (proxy != null) {
						EbnfSymbol term = proxy.Term as EbnfSymbol;
						if (term != null) {
							IEnumerable<IBreakpoint> breakpoints = debuggerState.Breakpoints;
							if (breakpoints != null) {
								foreach (IBreakpoint breakpoint in breakpoints) {
									if (breakpoint != null) {
										NonTerminalProxy nonTerminalProxy = breakpoint.Symbol as NonTerminalProxy;
										if ((nonTerminalProxy != null) && (nonTerminalProxy.NonTerminal == term.Symbol)) {
											debuggerState.BreakTermStackLevel = Int32.MaxValue;
											isBreakingOn = true;
											break;
										}
									}
								}
							}
						}
					}
				}
			}

			// Check for breaking - don't test within the loop to avoid making the loop too code-heavy
			if (isBreakingOn) {
				debugger.NotifyBreak();
				return true;
			}

			return false;
		}

		/// <summary>
		/// Updates the debugger state to pop an EBNF term.
		/// </summary>
		private void DebuggerPopTerm() {
			// This reads the operand of the current instruction. It must run before codePosition
			// is advanced past the -91 instruction.
			if (debuggerState.TermStack.Count > 0)
				debuggerState.TermStack.Pop();

			// Check if a non-terminal
			EbnfNonTerminal nonTerminal = grammarNodeTable[codes[codePosition + 1]] as EbnfNonTerminal;
			if (nonTerminal != null)
				debuggerState.NonTerminalStack.Pop();
		}

		/// <summary>
		/// Updates the debugger state to push an EBNF term.
		/// </summary>
		private void DebuggerPushTerm() {
			// The operand must index an EbnfTerm, or the cast throws. A nonterminal also pushes
			// onto NonTerminalStack, and DebuggerPopTerm pops that stack again.
			EbnfTerm term = (EbnfTerm)grammarNodeTable[codes[codePosition + 1]];
			debuggerState.TermStack.Push(new EbnfTermProxy(term));

			// Check if a non-terminal
			EbnfNonTerminal nonTerminal = term as EbnfNonTerminal;
			if (nonTerminal != null)
				debuggerState.NonTerminalStack.Push(new NonTerminalProxy(nonTerminal.NonTerminal));
		}

		/// <summary>
		/// Parses the language declared in the specified text iterator.
		/// </summary>
		/// <param name="state">A <see cref="IParserState"/> representing the state of the parser.</param>
		/// <param name="astNodeBuilder">An <see cref="AstNodeBuilder"/> to use for building the abstract syntax tree.</param>
		/// <returns>
		/// <c>true</c> if the language was successfully parsed; otherwise, <c>false</c>.
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		private bool ParseCore(IParserState state, AstNodeBuilder astNodeBuilder, IDebugger debugger) {

			ITokenReader tr = state.TokenReader;
			IParserErrorResult result;
			TextPositionRange? lastErrorTextPositionRange = null;

			// The interpreter holds two invariants: opCode always equals codes[codePosition], and
			// every case must update both before it breaks. Jump operands are absolute indexes
			// into codes. Every other operand is read relative to the current instruction.
			while (true)
				switch (opCode) {
					case -10:
						opCode = codes[codePosition = codes[codePosition + 1]];
						break;

					// Return instruction. If the call stack is empty, the top-level rule has
					// finished, and its Success/Failure flag is the last value on the data stack.
					// If tokens remain at that point, an error is reported, but the returned flag
					// does not change.
					case -11:
						if (callStackSize > 0)
							opCode = codes[codePosition = callStack[--callStackSize]];
						else {
							int returnValue = intStack[--intStackSize];

							// Stop debugging
							if (debugger != null)
								debugger.Stop();

							if (!tr.IsAtEnd)
								state.ReportError(ParseErrorLevel.Error, SR.GetString(SRName.ParseErrorCompletedParsingBeforeEof));
							return (returnValue == Success);
						}
						break;

					case -20:
						generalCallbackTable[codes[codePosition + 1]](state);
						opCode = codes[codePosition = codePosition + 2];
						break;

					case -21:
						generalCallbackTable[codes[codePosition + 1]](state);
						opCode = codes[codePosition = codePosition + 2];
						break;

					// If the error callback says parsing can continue, the outcome already on top
					// of the data stack is overwritten with Success. The error range is recorded
					// first so that later expected-symbol errors (-66/-67) use it.
					case -22:
						lastErrorTextPositionRange = ParserState.GetErrorTextPositionRange(state, tr, null);
						tr.IsParserInErrorState = true;
						result = errorCallbackTable[codes[codePosition + 1]](state);
						opCode = codes[codePosition = codePosition + 2];
						if ((result != null) && (result.CanContinue)) {
							intStackSize--;
							PushInt(Success);
						}
						break;

					// This case leaves one more value on the data stack than -22 does. If
					// CanContinue is set, the previous top is first replaced with Success. A flag
					// for CanReportError is then pushed on top. If the callback returns null, only
					// Success is pushed.
					case -23:
						lastErrorTextPositionRange = ParserState.GetErrorTextPositionRange(state, tr, null);
						tr.IsParserInErrorState = true;
						if ((result = errorCallbackTable[codes[codePosition + 1]](state)) != null) {
							opCode = codes[codePosition = codePosition + 2];
							if (result.CanContinue) {
								intStackSize--;
								PushInt(Success);
							}
							PushInt((result.CanReportError) ? Success : Failure);
						}
						else {
							opCode = codes[codePosition = codePosition + 2];
							PushInt(Success);
							break;
						}
						break;

					// Clears the range set by an error callback, so later expected errors go back
					// to the default position.
					case -24:
						lastErrorTextPositionRange = null;
						opCode = codes[codePosition = codePosition + 1];
						break;

					case -25:
						generalCallbackTable[codes[codePosition + 1]](state);
						opCode = codes[codePosition = codePosition + 2];
						break;

					// Bounded quantifier frame. It pushes the minimum, then the maximum, then an
					// iteration count of 0. The count stays on top, so -31/-32/-33 must pop these
					// three values in reverse order.
					case -30:
						PushInt(codes[codePosition + 1]);
						PushInt(codes[codePosition + 2]);
						PushInt(0);
						opCode = codes[codePosition = codePosition + 3];
						break;

					// Pops the count, discards the maximum, and pops the minimum. The result is
					// Success if the count reached the minimum. For example, with minimum 2 and
					// count 1 the result is Failure.
					case -31:
						int loop1 = intStack[--intStackSize];
						--intStackSize;
						int loop2 = intStack[--intStackSize];
						if (loop1 >= loop2)
							PushInt(Success);
						else
							PushInt(Failure);
						opCode = codes[codePosition = codes[codePosition + 1]];
						break;

					case -32:
						intStackSize--;
						intStackSize--;
						intStackSize--;
						PushInt(Failure);
						opCode = codes[codePosition = codes[codePosition + 1]];
						break;
					
					// Increments the count and compares it with the maximum below it. Example with
					// maximum 3: count 0 becomes 1 and loops, 1 becomes 2 and loops, 2 becomes 3,
					// and then both the maximum and the minimum are dropped and execution falls
					// through. When the loop exits, only the updated count stays popped.
					case -33:
						int loop4 = intStack[--intStackSize];
						int loop3 = intStack[intStackSize - 1];
						if ((loop4 = loop4 + 1) < loop3) {
							PushInt(loop4);
							opCode = codes[codePosition = codes[codePosition + 1]];
						}
						else {
							intStackSize--;
							intStackSize--;
							opCode = codes[codePosition = codePosition + 2];
							break;
						}
						break;

					// Unbounded quantifier frame. It pushes only the minimum and a count of 0. The
					// matching -36/-37/-38 pop two values, not three.
					case -35:
						PushInt(codes[codePosition + 1]);
						PushInt(0);
						opCode = codes[codePosition = codePosition + 2];
						break;

					case -36:
						int loop6 = intStack[--intStackSize];
						int loop5 = intStack[--intStackSize];
						if (loop6 >= loop5)
							PushInt(Success);
						else
							PushInt(Failure);
						opCode = codes[codePosition = codes[codePosition + 1]];
						break;

					case -37:
						intStackSize--;
						intStackSize--;
						PushInt(Failure);
						opCode = codes[codePosition = codes[codePosition + 1]];
						break;

					// There is no maximum to test, so the count is simply incremented and
					// execution jumps back.
					case -38:
						int loop7 = intStack[--intStackSize];
						PushInt(++loop7);
						opCode = codes[codePosition = codes[codePosition + 1]];
						break;

					// Consumes the flag. On Success it falls through past the one operand; on
					// Failure it jumps.
					case -40:
						if (intStack[--intStackSize] == Success)
							opCode = codes[codePosition = codePosition + 2];
						else {
							opCode = codes[codePosition = codes[codePosition + 1]];
							break;
						}
						break;

					// Unlike -40, this peeks at the flag and leaves it on the stack for a later
					// test. Operand layout: codePosition + 1 is the jump target, and codePosition
					// + 2 is the fall-through.
					case -41:
						if (intStack[intStackSize - 1] == Success)
							opCode = codes[codePosition = codePosition + 2];
						else {
							opCode = codes[codePosition = codes[codePosition + 1]];
							break;
						}
						break;

					case -42:
						if (intStack[--intStackSize] == Failure)
							opCode = codes[codePosition = codePosition + 2];
						else {
							opCode = codes[codePosition = codes[codePosition + 1]];
							break;
						}
						break;

					case -43:
						if (intStack[intStackSize - 1] == Failure)
							opCode = codes[codePosition = codePosition + 2];
						else {
							opCode = codes[codePosition = codes[codePosition + 1]];
							break;
						}
						break;

					case -44:
						PushInt(1);
						opCode = codes[codePosition = codePosition + 1];
						break;

					case -45:
						PushInt(0);
						opCode = codes[codePosition = codePosition + 1];
						break;

					case -51:
						PushCall(codePosition + 2);
						opCode = codes[codePosition = codes[codePosition + 1]];
						break;

					// Operand layout: codePosition + 1 is the condition index, codePosition + 2 is
					// the jump target taken when there is no match, and execution falls through to
					// codePosition + 3.
					case -60:
						if (matchConditionTable[codes[codePosition + 1]].CanMatch(tr)) {
							opCode = codes[codePosition = codePosition + 3];
						}
						else {
							opCode = codes[codePosition = codes[codePosition + 2]];
							break;
						}
						break;

					case -61:
						if (matchConditionTable[codes[codePosition + 1]].CanMatchWithCallbacks(state)) {
							opCode = codes[codePosition = codePosition + 3];
						}
						else {
							opCode = codes[codePosition = codes[codePosition + 2]];
							break;
						}
						break;

					case -62:
						tr.Advance();
						opCode = codes[codePosition = codePosition + 1];
						break;

					case -63:
						if (tr.LookAheadToken.Id == codes[codePosition + 1]) {
							PushInt(Success);
							opCode = codes[codePosition = codePosition + 3];
						}
						else {
							PushInt(Failure);
							opCode = codes[codePosition = codes[codePosition + 2]];
							break;
						}
						break;

					case -64:
						if (tr.LookAheadToken.Key == stringTable[codes[codePosition + 1]]) {
							PushInt(Success);
							opCode = codes[codePosition = codePosition + 3];
						}
						else {
							PushInt(Failure);
							opCode = codes[codePosition = codes[codePosition + 2]];
							break;
						}
						break;

					case -65:
						if (matchConditionTable[codes[codePosition + 1]].CanMatchWithCallbacks(state)) {
							PushInt(Success);
							opCode = codes[codePosition = codePosition + 3];
						}
						else {
							PushInt(Failure);
							opCode = codes[codePosition = codes[codePosition + 2]];
							break;
						}
						break;

					// If an error callback supplied a range, an expected-terminal error is
					// reported there only when it starts at a different position from the last
					// reported one. This stops several alternatives from reporting duplicate
					// errors at the same spot.
					case -66:
						IParseError parseError = null;
						if (lastErrorTextPositionRange.HasValue) {
							if ((!lastErrorPosition.HasValue) || (lastErrorTextPositionRange.Value.StartPosition != lastErrorPosition.Value))
								parseError = state.ReportTerminalExpectedError((Terminal)grammarNodeTable[codes[codePosition + 1]], lastErrorTextPositionRange.Value);
						}
						else
							parseError = state.ReportTerminalExpectedError((Terminal)grammarNodeTable[codes[codePosition + 1]]);
						if (parseError != null)
							lastErrorPosition = parseError.PositionRange.StartPosition;
						opCode = codes[codePosition = codePosition + 2];
						break;

					// Same duplicate suppression as -66, applied to nonterminals. The parseError
					// local is shared with case -66.
					case -67:
						parseError = null;
						if (lastErrorTextPositionRange.HasValue) {
							if ((!lastErrorPosition.HasValue) || (lastErrorTextPositionRange.Value.StartPosition != lastErrorPosition.Value))
								parseError = state.ReportNonTerminalExpectedError((NonTerminal)grammarNodeTable[codes[codePosition + 1]], lastErrorTextPositionRange.Value);
						}
						else
							parseError = state.ReportNonTerminalExpectedError((NonTerminal)grammarNodeTable[codes[codePosition + 1]]);
						if (parseError != null)
							lastErrorPosition = parseError.PositionRange.StartPosition;
						opCode = codes[codePosition = codePosition + 2];
						break;

					// The terminal is appended before Advance, so the node takes the current
					// lookahead token rather than the next one.
					case -70:
						astNodeBuilder.AppendTerminal(stringTable[codes[codePosition + 1]], tr);
						tr.Advance();
						opCode = codes[codePosition = codePosition + 2];
						break;

					case -71:
						astNodeBuilder.AppendTerminal(tr);
						tr.Advance();
						opCode = codes[codePosition = codePosition + 1];
						break;

					case -72:
						astNodeBuilder.AppendNull(stringTable[codes[codePosition + 1]], tr.LookAheadToken.StartOffset);
						opCode = codes[codePosition = codePosition + 2];
						break;

					case -73:
						astNodeBuilder.AppendNull(tr.LookAheadToken.StartOffset);
						opCode = codes[codePosition = codePosition + 1];
						break;

					case -76:
						astNodeBuilder.PopScope();
						opCode = codes[codePosition = codePosition + 1];
						break;

					case -74:
						astNodeBuilder.UpdateLabel(stringTable[codes[codePosition + 1]]);
						opCode = codes[codePosition = codePosition + 2];
						break;

					case -75:
						astNodeBuilder.PushScope(tr.LookAheadToken.StartOffset);
						opCode = codes[codePosition = codePosition + 1];
						break;

					case -77:
						astNodeBuilder.PopProductionScope((EbnfProduction)grammarNodeTable[codes[codePosition + 1]], tr.Offset);
						opCode = codes[codePosition = codePosition + 2];
						break;

					case -78:
						astNodeBuilder.PopProductionScopeWithDefault((EbnfProduction)grammarNodeTable[codes[codePosition + 1]], tr.Offset);
						opCode = codes[codePosition = codePosition + 2];
						break;

					case -79:
						astNodeBuilder.PopQuantifierScope(stringTable[codes[codePosition + 1]], tr.Offset);
						opCode = codes[codePosition = codePosition + 2];
						break;

					case -80:
						astNodeBuilder.PopQuantifierScope(tr.Offset);
						opCode = codes[codePosition = codePosition + 1];
						break;

					case -90:
						if (debuggerState != null)
							DebuggerPushTerm();
						opCode = codes[codePosition = codePosition + 2];
						break;

					case -91:
						if (debuggerState != null)
							DebuggerPopTerm();
						opCode = codes[codePosition = codePosition + 2];
						break;

					// opCode is moved past this instruction before the break check. When
					// ContinueDebugging re-enters, it then resumes after the breakpoint instead of
					// hitting it again. While the debugger is paused, false is returned; this does
					// not mean the parse failed.
					case -92:
					case -93:
						bool isBreakForCanMatch = (opCode == -93);
						opCode = codes[codePosition = codePosition + 1];
						if (debugger != null && debuggerState != null) {
							if (DebuggerCheckForBreakpoint(debugger, isBreakForCanMatch))
								return false;
						}
						break;

					default:
						throw (new InvalidOperationException(String.Format(CultureInfo.CurrentCulture, SR.GetString(SRName.ExParserInvalidOpCode), opCode)));
				}
		}

		/// <summary>
		/// Pushes the specified integer value onto the call stack.
		/// </summary>
		/// <param name="value">An integer value that will be added to the stack of calls.</param>
		private void PushCall(int value) {
			// Doubles the capacity when the stack is full. For example, 20 becomes 40, and the
			// existing entries are copied.
			if (callStackSize >= callStack.Length) {
				int[] newCallStack = new int[2 * callStack.Length];
				Array.Copy(callStack, 0, newCallStack, 0, callStackSize);
				callStack = newCallStack;
			}
			callStack[callStackSize++] = value;
		}

		/// <summary>
		/// Pushes the specified integer value onto the data stack.
		/// </summary>
		/// <param name="value">An integer value that will be added to the stack of data.</param>
		private void PushInt(int value) {
			if (intStackSize >= intStack.Length) {
				int[] newIntStack = new int[2 * intStack.Length];
				Array.Copy(intStack, 0, newIntStack, 0, intStackSize);
				intStack = newIntStack;
			}
			intStack[intStackSize++] = value;
		}

		/// <summary>
		/// Resets all state variables of the parser code to their initial states.
		/// </summary>
		private void Reset() {
			// Debugger state is cleared here, so a normal Parse never drives the debugger.
			// lastErrorPosition is cleared so that duplicate error suppression does not carry over
			// between parses.
			this.opCode = codes[codePosition = 0];
			this.callStackSize = 0;
			this.debuggerState = null;
			this.intStackSize = 0;
			this.lastErrorPosition = null;
		}

		/// <summary>
		/// Clones this parser code for debugging purposes.
		/// </summary>
		/// <returns>A clone of this parser code.</returns>
		/// <remarks>
		/// When the debugger starts stepping the source code, a second <see cref="ParserCode"/> object needs to exist so that
		/// the parser can be re-entered repeatedly.
		/// </remarks>
		public ParserCode CloneForDebugger() {
			// The clone shares the read-only tables but gets fresh stacks and position. This lets
			// a debugged parse keep its own suspended state while this instance parses
			// independently.
			ParserCode result = new ParserCode(this.codes, this.stringTable, this.grammarNodeTable, this.matchConditionTable, this.generalCallbackTable, this.errorCallbackTable);
			return result;
		}

		/// <summary>
		/// Continues debugging the parser code.
		/// </summary>
		/// <param name="debugger">The debugger instance that is being used.</param>
		/// <remarks>This method is intended to be executed multiple times as the user steps through the code.</remarks>
		public void ContinueDebugging(IDebugger debugger) {
			// Does nothing unless StartDebugging has set the state. Each call runs until the next
			// break or the end of the parse.
			lock (mutex) {
				IControllableDebuggerState state = debuggerState;
				if (state == null)
					return;

				ParseCore(state.ParserState, (AstNodeBuilder)state.ParserState.AstNodeBuilder, debugger);
			}
		}

		/// <summary>
		/// Parses the language declared in the specified text iterator.
		/// </summary>
		/// <param name="state">A <see cref="IParserState"/> representing the state of the parser.</param>
		/// <param name="astNodeBuilder">
		/// An optional <see cref="AstNodeBuilder"/> to use for building the abstract syntax tree.
		/// </param>
		/// <returns>
		/// <c>true</c> if the language was successfuly parsed; otherwise, <c>false</c>.
		/// </returns>
		public bool Parse(IParserState state, AstNodeBuilder astNodeBuilder) {
			// The reset runs both before and after the parse. A parse that ends early or throws
			// therefore leaves no stack contents for the next call. The lock serializes use of the
			// shared stacks.
			lock (mutex) {
				this.Reset();
				bool result = ParseCore(state, astNodeBuilder, null);
				this.Reset();
				return result;
			}
		}

		/// <summary>
		/// Starts debugging the parser code.
		/// </summary>
		/// <param name="state">A valid <see cref="IControllableDebuggerState"/>.</param>
		public void StartDebugging(IControllableDebuggerState state) {
			if (state == null)
				throw new ArgumentNullException("state");

			lock (mutex) {
				// The reset happens before the state is assigned, because Reset clears
				// debuggerState.
				this.Reset();
				debuggerState = state;
			}
		}

		/// <summary>
		/// Stops debugging the parser code.
		/// </summary>
		public void StopDebugging() {
			lock (mutex) {
				this.Reset();
			}
		}

	}
}
