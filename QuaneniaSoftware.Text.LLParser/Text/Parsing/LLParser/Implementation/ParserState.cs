using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Collections;
using QuaneniaSoftware.Products.Text.LLParser;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Lexing.Implementation;
using QuaneniaSoftware.Text.RegularExpressions;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Implementation {
	/// <summary>
	/// Represents the current state of an <see cref="ILLParser"/> instance.
	/// </summary>
	public class ParserState : IParserState {
		/// <summary>
		/// Set once in the constructor and never replaced, so every node built during one parse
		/// goes through the same builder.
		/// </summary>
		private IAstNodeBuilder astNodeBuilder;
		/// <summary>
		/// Kept sorted by start position with at most one error per start position; ReportError and
		/// the binary search both rely on this order.
		/// </summary>
		private List<IParseError> parseErrors = new List<IParseError>();
		/// <summary>
		/// Unlike the other arguments, the snapshot is not checked in the constructor and may be
		/// null.
		/// </summary>
		private ITextSnapshot snapshot;
		private ITokenReader tokenReader;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ParserState"/> class.
		/// </summary>
		/// <param name="parser">The <see cref="ILLParser"/> for which to maintain state.</param>
		/// <param name="tokenReader">The <see cref="ITokenReader"/> that provides a flat collection of input tokens for that parser.</param>
		/// <param name="astNodeBuilder">The <see cref="IAstNodeBuilder"/> used to build an <see cref="IAst"/> representing the parse result.</param>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> that represents the text of the parse data.</param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ast")]
		public ParserState(ILLParser parser, ITokenReader tokenReader, IAstNodeBuilder astNodeBuilder, ITextSnapshot snapshot) {
			// Validate parameters
			if (parser == null)
				throw new ArgumentNullException("parser");
			if (tokenReader == null)
				throw new ArgumentNullException("tokenReader");
			if (astNodeBuilder == null)
				throw new ArgumentNullException("astNodeBuilder");

			this.Parser = parser;

			// Store property values
			this.tokenReader = tokenReader;
			this.astNodeBuilder = astNodeBuilder;
			this.snapshot = snapshot;
		}
		
		/// <summary>
		/// Picks the range for an error: an explicit token is used as given, while a null token
		/// means the current look-ahead position. The result always covers a single line.
		/// </summary>
		internal static TextPositionRange GetErrorTextPositionRange(IParserState state, ITokenReader tokenReader, IToken token) {
			// Validate parameters
			if (tokenReader == null)
				throw new ArgumentNullException("tokenReader");

			// Handle automatic token retrieval
			if (token == null) {
				// When the look-ahead starts on a later line than the last consumed token, or its
				// ID is listed as untargetable, the error goes one character past the end of the
				// consumed token instead. For example, a token ending at line 3, character 10
				// gives the range (3,10)-(3,11).
				if ((tokenReader.Token != null) && 
					(
						(tokenReader.Token.EndPosition.Line != tokenReader.LookAheadToken.StartPosition.Line) ||
						((state != null) && (state.UntargetableParseErrorTokenIds != null) && (state.UntargetableParseErrorTokenIds.Contains(tokenReader.LookAheadToken.Id)))
					)
				)
					return new TextPositionRange(tokenReader.Token.EndPosition.Line, tokenReader.Token.EndPosition.Character, tokenReader.Token.EndPosition.Line, tokenReader.Token.EndPosition.Character + 1);
				else
					token = tokenReader.LookAheadToken;
			}
			
			// Handle multi-line tokens
			TextPosition start = token.StartPosition;
			// A token spanning several lines is cut down to its first character. For example, a
			// comment starting at (5,2) and ending on line 8 reports (5,2)-(5,3).
			TextPosition end = token.EndPosition;
			if (start.Line != end.Line)
				end = new TextPosition(start.Line, start.Character + 1);
			
			return new TextPositionRange(start, end);
		}

		/// <summary>
		/// Returns the index of an error whose start equals the value. Otherwise it returns the
		/// bitwise complement of the insert index, like List.BinarySearch; -1 means an empty list,
		/// which complements to index 0.
		/// </summary>
		private int ParseErrorsBinarySearch(TextPosition value) {
	  		int min = 0;
	  		int max = parseErrors.Count - 1;

			while (min <= max) {
				// The indexes are at most Count - 1, so their sum cannot overflow for any list
				// size a List can hold.
				int mid = (min + max) / 2;
				if (parseErrors[mid].PositionRange.StartPosition == value)
					return mid;
	  
				if (parseErrors[mid].PositionRange.StartPosition.CompareTo(value) > 0)
					max = mid - 1;
				else
					min = mid + 1;
			}

			// When the loop exits, max is the last entry that sorts before the value, so max + 1
			// is the insert point. For example, with starts at lines 1, 4 and 9 and a value on
			// line 6, max ends at 1 and the method returns ~2.
			if ((max >= 0) && (max < parseErrors.Count)) {
				if (parseErrors[max].PositionRange.StartPosition.CompareTo(value) > 0)
					return ~max;
				else
					return ~(max + 1);
			}

			return -1;
		}

		/// <summary>
		/// Gets the current <see cref="IAstNodeBuilder"/> used to build an <see cref="IAst"/> representing the parse result.
		/// </summary>
		/// <value>The current <see cref="IAstNodeBuilder"/> used to build an <see cref="IAst"/> representing the parse result.</value>
		public IAstNodeBuilder AstNodeBuilder {
			get { return this.astNodeBuilder; }
		}
		
		/// <summary>
		/// Gets or sets custom data associated with the parser state.
		/// </summary>
		/// <value>
		/// The custom data associated with the parser state.
		/// </value>
		/// <remarks>
		/// CustomData is commonly used to communicate information between production callbacks.  For example, custom data may allow semantic actions to store intermediate data used to modify reduced <see cref="IAstNode"/> annotations.
		/// </remarks>
		public object CustomData {
			get;
			set;
		}
		
		/// <summary>
		/// Gets the collection of <see cref="IParseError"/> instances reported while parsing input.
		/// </summary>
		/// <value>The collection of <see cref="IParseError"/> instances reported while parsing input.</value>
		public IEnumerable<IParseError> ParseErrors {
			get { return this.parseErrors; }
		}

		/// <summary>
		/// Gets the <see cref="ILLParser"/> for which this instance was created.
		/// </summary>
		/// <value>The <see cref="ILLParser"/> for which this instance was created.</value>
		public ILLParser Parser {
			get;
			private set;
		}
		
		/// <summary>
		/// Reports a parse error at the current location.
		/// </summary>
		/// <param name="level">One of the <see cref="ParseErrorLevel"/> enumeration values that represents the severity of the error.</param>
		/// <param name="description">The description of the error.</param>
		/// <returns>The <see cref="IParseError"/> reported.</returns>
		public IParseError ReportError(ParseErrorLevel level, string description) {
			// The null token makes GetErrorTextPositionRange use the reader's current position.
			return this.ReportError(level, description, null);
		}

		/// <summary>
		/// Reports a parse error at the specified location.
		/// </summary>
		/// <param name="level">One of the <see cref="ParseErrorLevel"/> enumeration values that represents the severity of the error.</param>
		/// <param name="description">The description of the error.</param>
		/// <param name="token">The <see cref="IToken"/> at which the error occurred.</param>
		/// <returns>The <see cref="IParseError"/> reported.</returns>
		public IParseError ReportError(ParseErrorLevel level, string description, IToken token) {
			// Create the parse error
			var parseError = 
				new ParseError(level, description, GetErrorTextPositionRange(this, tokenReader, token));
			
			// Forward to implementing classes
			this.ReportError(parseError);

			return parseError;
		}
		
		/// <summary>
		/// Reports an existing <see cref="IParseError"/>.
		/// </summary>
		/// <param name="parseError">The <see cref="IParseError"/> to report.</param>
		public virtual void ReportError(IParseError parseError) {
			// Validate parameters
			if (parseError == null)
				throw new ArgumentNullException("parseError");

			// Analyze the most recent position
			int index = this.parseErrors.Count;
			// Errors are usually reported in increasing position order, so appending is the common
			// case and the search runs only for an error that lands before the last one.
			if (index > 0) {
				// Get the position of the new parse error
				TextPosition position = parseError.PositionRange.StartPosition;

				// Get the parse error position with the highest value
				TextPosition lastPosition = this.parseErrors[index - 1].PositionRange.StartPosition;

				// If the new position is the same location as the last, then we don't need to do anything
				if (position == lastPosition)
					return;

				// If the new position is before the last position, we need to figure out where to insert it
				else if (position < lastPosition) {
					// Perform a binary search to find the new position's insert index
					int insertIndex = this.ParseErrorsBinarySearch(position);
					// A non-negative result means an earlier error already starts at this
					// position. The new one is dropped, so the first error reported at a position
					// wins.
					if (insertIndex < 0)
						index = ~insertIndex;
					else
						return;
				}
			}

			// Add the new parse error
			this.parseErrors.Insert(index, parseError);
		}

		/// <summary>
		/// Reports an error with the standard message that a specific <see cref="NonTerminal"/> is expected at the current position.
		/// </summary>
		/// <param name="nonTerminal">The expected <see cref="NonTerminal"/>.</param>
		/// <returns>The <see cref="IParseError"/> reported.</returns>
		public IParseError ReportNonTerminalExpectedError(NonTerminal nonTerminal) {
			return this.ReportNonTerminalExpectedError(nonTerminal, null);
		}

		/// <summary>
		/// Reports an error with the standard message that a specific <see cref="NonTerminal"/> is expected at the position of a specified token.
		/// </summary>
		/// <param name="nonTerminal">The expected <see cref="NonTerminal"/>.</param>
		/// <param name="token">The <see cref="IToken"/> at which the error occurred.</param>
		/// <returns>The <see cref="IParseError"/> reported.</returns>
		public IParseError ReportNonTerminalExpectedError(NonTerminal nonTerminal, IToken token) {
			// Report the error
			return this.ReportNonTerminalExpectedError(
				nonTerminal, 
				GetErrorTextPositionRange(this, tokenReader, token)
			);
		}

		/// <summary>
		/// Reports an error with the standard message that a specific <see cref="NonTerminal"/> is expected at a specified position.
		/// </summary>
		/// <param name="nonTerminal">The expected <see cref="NonTerminal"/>.</param>
		/// <param name="positionRange">The <see cref="TextPositionRange"/> at which the error occurred.</param>
		/// <returns>The <see cref="IParseError"/> reported.</returns>
		public IParseError ReportNonTerminalExpectedError(NonTerminal nonTerminal, TextPositionRange positionRange) {
			// Validate parameters
			if (nonTerminal == null)
				throw new ArgumentNullException("nonTerminal");

			// Report the error
			var parseError =
				new ParseError(
					ParseErrorLevel.Error, 
					SR.GetString(SRName.ParseErrorNonTerminalExpected,
						nonTerminal.ErrorAlias ??
						nonTerminal.Key
					),
					positionRange
				);
			// If an error already starts at this position, ReportError drops the new one. The
			// returned error may therefore not be in ParseErrors.
			this.ReportError(parseError);
			return parseError;
		}

		/// <summary>
		/// Reports an error with the standard message that a specific <see cref="Terminal"/> is expected at the current position.
		/// </summary>
		/// <param name="terminal">The expected <see cref="Terminal"/>.</param>
		/// <returns>The <see cref="IParseError"/> reported.</returns>
		public IParseError ReportTerminalExpectedError(Terminal terminal) {
			return this.ReportTerminalExpectedError(terminal, null);
		}

		/// <summary>
		/// Reports an error with the standard message that a specific <see cref="Terminal"/> is expected at the position of a specified token.
		/// </summary>
		/// <param name="terminal">The expected <see cref="Terminal"/>.</param>
		/// <param name="token">The <see cref="IToken"/> at which the error occurred.</param>
		/// <returns>The <see cref="IParseError"/> reported.</returns>
		public IParseError ReportTerminalExpectedError(Terminal terminal, IToken token) {
			// Report the error
			return this.ReportTerminalExpectedError(
				terminal, 
				GetErrorTextPositionRange(this, tokenReader, token)
			);
		}

		/// <summary>
		/// Reports an error with the standard message that a specific <see cref="Terminal"/> is expected at a specified position.
		/// </summary>
		/// <param name="terminal">The expected <see cref="Terminal"/>.</param>
		/// <param name="positionRange">The <see cref="TextPositionRange"/> at which the error occurred.</param>
		/// <returns>The <see cref="IParseError"/> reported.</returns>
		public IParseError ReportTerminalExpectedError(Terminal terminal, TextPositionRange positionRange) {
			// Validate parameters
			if (terminal == null)
				throw new ArgumentNullException("terminal");

			// Report the error
			var parseError =
				new ParseError(
					ParseErrorLevel.Error, 
					SR.GetString(SRName.ParseErrorTerminalExpected,
						terminal.ErrorAlias ??
						terminal.Key
					),
					positionRange
				);
			// As with non-terminals, the returned error may be a duplicate that was not stored.
			this.ReportError(parseError);
			return parseError;
		}
		
		/// <summary>
		/// Gets the <see cref="ITextSnapshot"/> associated with the current <see cref="ILLParser"/>.
		/// </summary>
		/// <value>The <see cref="ITextSnapshot"/> associated with the current <see cref="ILLParser"/>.</value>
		public ITextSnapshot Snapshot {
			get { return this.snapshot; }
		}

		/// <summary>
		/// Gets the <see cref="ITokenReader"/> that provides a collection of input tokens for the current <see cref="ILLParser"/>.
		/// </summary>
		/// <value>The <see cref="ITokenReader"/> that provides a collection of input tokens for the current <see cref="ILLParser"/>.</value>
		public ITokenReader TokenReader {
			get { return this.tokenReader; }
		}

		/// <summary>
		/// Gets or sets a sequence of token IDs that the parser should ignore when aligning errors that refer to multiple tokens (e.g. "unexpected token" errors) to the single-line token sequence.
		/// </summary>
		/// <value>The sequence of token IDs that the parser should ignore when aligning errors that refer to multiple tokens (such as "unexpected token" errors) to the single-line token sequence.</value>
		public IEnumerable<int> UntargetableParseErrorTokenIds {
			// GetErrorTextPositionRange reads this; null means no token IDs are skipped.
			get;
			set;
		}
	}
}
