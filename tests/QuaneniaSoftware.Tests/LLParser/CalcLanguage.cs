/*
 * Builds a tiny assignment language for the LL parser tests from token ids, a hand-written lexer,
 * a reader that drops whitespace, two typed AST nodes, a grammar and the parser that joins them.
 * The parser creates a CalcTokenReader for each text. That reader runs CalcLexer in its single
 * state, and the grammar matches the tokens into statements, building a ProgramNode of
 * AssignmentNodes. An expression becomes a "Sum" node through AstConditional, with the first
 * operand and the rest as its children. The grammar keeps NumberCount through a success callback,
 * so one grammar instance counts across every parse that uses it.
 */
using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Lexing.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

namespace QuaneniaSoftware.Tests.LLParser {

	/// <summary>
	/// A tiny assignment language for the LL parser tests: <c>a = 1 + b; c = 2;</c>.
	/// </summary>
	internal static class CalcTokenId {
		/// <summary>
		/// The lexer reports these ids for its matches, and the grammar's terminals refer to the
		/// same constants.
		/// </summary>
		public const int Identifier = 1;
		public const int Number = 2;
		public const int Assign = 3;
		public const int Plus = 4;
		public const int Semicolon = 5;
		public const int Whitespace = 6;
	}

	/// <summary>
	/// The lexer of the tiny language, with one programmatic lexical state.
	/// </summary>
	internal sealed class CalcLexer : MergableLexerBase {

		/// <summary>
		/// The only lexical state. With no transitions, the state passed to GetNextToken stays this
		/// one.
		/// </summary>
		private readonly ProgrammaticLexicalState state = new ProgrammaticLexicalState(1, "Default");

		/// <summary>
		/// Registers the state with the lexer and makes it the default, the state that lexing
		/// starts in.
		/// </summary>
		public CalcLexer() {
			this.KeyCore = "Calc";
			new LexicalStateCollection(this).Add(this.state);
			this.DefaultLexicalStateCore = this.state;
		}

		/// <summary>
		/// No state leads to another, so there are no transitions to report.
		/// </summary>
		public override IEnumerable<ILexicalStateTransition> GetAllLexicalStateTransitions() {
			return new ILexicalStateTransition[0];
		}

		/// <summary>
		/// Reads one character and extends it greedily by kind. Letters followed by letters or
		/// digits make an identifier, digits make a number, and whitespace makes one whitespace
		/// run. '=', '+' and ';' are single-character tokens. For example, "b22 =" gives a
		/// three-character identifier that stops at the space.
		/// </summary>
		public override MergableLexerResult GetNextToken(ITextBufferReader reader, ILexicalState lexicalState) {
			char ch = reader.Read();
			int tokenId;
			if (Char.IsLetter(ch)) {
				while (Char.IsLetterOrDigit(reader.Peek()))
					reader.Read();
				tokenId = CalcTokenId.Identifier;
			}
			else if (Char.IsDigit(ch)) {
				while (Char.IsDigit(reader.Peek()))
					reader.Read();
				tokenId = CalcTokenId.Number;
			}
			else if (Char.IsWhiteSpace(ch)) {
				while (Char.IsWhiteSpace(reader.Peek()))
					reader.Read();
				tokenId = CalcTokenId.Whitespace;
			}
			else if (ch == '=')
				tokenId = CalcTokenId.Assign;
			else if (ch == '+')
				tokenId = CalcTokenId.Plus;
			else if (ch == ';')
				tokenId = CalcTokenId.Semicolon;
			else {
				// Any other character is read back, so the reader is where it started, and NoMatch
				// is returned.
				reader.ReadReverse();
				return MergableLexerResult.NoMatch;
			}
			// The match is exact and carries the caller's lexical state unchanged.
			return new MergableLexerResult(MatchType.ExactMatch, new LexicalStateTokenData(lexicalState, tokenId));
		}

	}

	/// <summary>
	/// The token reader of the tiny language, which skips whitespace.
	/// </summary>
	internal sealed class CalcTokenReader : MergableTokenReader {

		public CalcTokenReader(ITextBufferReader reader) : base(reader, new CalcLexer()) {
		}

		/// <summary>
		/// Whitespace tokens are consumed here and never reach the parser, so the grammar needs no
		/// whitespace terminal.
		/// </summary>
		protected override IToken GetNextToken() {
			IToken token = base.GetNextToken();
			while (token.Id == CalcTokenId.Whitespace)
				token = base.GetNextToken();
			return token;
		}

	}

	/// <summary>
	/// The root node: the assignments of the program.
	/// </summary>
	public sealed class ProgramNode : AstNodeBase {

		/// <summary>
		/// The grammar's AddToCollectionProperty action fills the list handed out through
		/// Statements.
		/// </summary>
		private readonly List<AssignmentNode> statements = new List<AssignmentNode>();

		public override int Id {
			get { return 1; }
		}

		public IList<AssignmentNode> Statements {
			get { return this.statements; }
		}

		/// <summary>
		/// The statements are the children, in source order, so generic tree walks see the same
		/// assignments as Statements.
		/// </summary>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			foreach (AssignmentNode statement in this.statements)
				yield return statement;
		}

	}

	/// <summary>
	/// An assignment: the name and the value expression.
	/// </summary>
	public sealed class AssignmentNode : AstNodeBase {

		public override int Id {
			get { return 2; }
		}

		public string Name { get; set; }

		public IAstNode Value { get; set; }

		/// <summary>
		/// Only Value is a child, not Name, and a statement without a value yields no children.
		/// </summary>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			if (this.Value != null)
				yield return this.Value;
		}

	}

	/// <summary>
	/// The grammar of the tiny language.
	/// </summary>
	internal sealed class CalcGrammar : Grammar {

		public CalcGrammar() : base("Calc") {
			// Each ErrorAlias is the text an expected-token error uses; a missing semicolon, for
			// example, is reported as "';'".
			Terminal identifier = new Terminal(CalcTokenId.Identifier, "Identifier") { ErrorAlias = "identifier" };
			Terminal number = new Terminal(CalcTokenId.Number, "Number") { ErrorAlias = "number" };
			Terminal assign = new Terminal(CalcTokenId.Assign, "Assign") { ErrorAlias = "'='" };
			Terminal plus = new Terminal(CalcTokenId.Plus, "Plus") { ErrorAlias = "'+'" };
			Terminal semicolon = new Terminal(CalcTokenId.Semicolon, "Semicolon") { ErrorAlias = "';'" };

			// The productions below are set after every non-terminal exists, because they refer to
			// one another.
			this.Root = new NonTerminal("Program");
			NonTerminal statement = new NonTerminal("Statement");
			// Expression is the only non-terminal with an alias, so a missing operand is reported
			// as an expected expression.
			NonTerminal expression = new NonTerminal("Expression") { ErrorAlias = "expression" };
			NonTerminal operand = new NonTerminal("Operand");

			// program : statement*
			this.Root.Production =
				(statement["s"].OnError(this.AdvanceToStatementEnd) > AstFrom("s")).ZeroOrMore().SetLabel("list")
				> Ast<ProgramNode>().AddToCollectionProperty(p => p.Statements, AstChildrenFrom("list"));

			// statement : identifier '=' expression ';'
			statement.Production =
				(identifier["name"] + assign + expression["value"] + semicolon.OnErrorContinue())
				> Ast<AssignmentNode>().SetProperty(a => a.Name, AstFrom("name")).SetProperty(a => a.Value, AstFrom("value"));

			// expression : operand ('+' operand)*
			expression.Production =
				(operand["first"] + ((plus + operand["next"]) > AstFrom("next")).ZeroOrMore().SetLabel("rest"))
				> AstConditional("Sum", AstFrom("first"), AstChildrenFrom("rest"));

			// operand : number | identifier
			operand.Production =
				number["n"].OnSuccess(this.CountNumber) > AstFrom("n")
				| identifier["i"] > AstFrom("i");
		}

		/// <summary>
		/// The number of numbers matched (a success callback).
		/// </summary>
		public int NumberCount { get; private set; }

		/// <summary>
		/// Recovers from a broken statement by skipping past its semicolon.
		/// </summary>
		private IParserErrorResult AdvanceToStatementEnd(IParserState state) {
			// If the look-ahead is already the semicolon, nothing is skipped; otherwise tokens are
			// skipped up to it. Either way the Advance below consumes the semicolon, so parsing
			// resumes at the next statement. With "a = ;" the error is at ';', which is consumed,
			// and that statement is dropped.
			if (state.TokenReader.LookAheadToken.Id != CalcTokenId.Semicolon)
				state.TokenReader.AdvanceTo(CalcTokenId.Semicolon);
			state.TokenReader.Advance();
			// Continue lets parsing go on after the skip instead of ending it.
			return ParserErrorResults.Continue;
		}

		/// <summary>
		/// Runs on each matched number, including numbers inside sums. Nothing here resets the
		/// count.
		/// </summary>
		private void CountNumber(IParserState state) {
			this.NumberCount++;
		}

	}

	/// <summary>
	/// The parser of the tiny language.
	/// </summary>
	internal sealed class CalcParser : LLParserBase {

		public CalcParser(Grammar grammar) : base(grammar) {
		}

		/// <summary>
		/// Each parse gets a new whitespace-skipping reader over the given text reader.
		/// </summary>
		public override ITokenReader CreateTokenReader(ITextBufferReader reader) {
			return new CalcTokenReader(reader);
		}

	}

}
