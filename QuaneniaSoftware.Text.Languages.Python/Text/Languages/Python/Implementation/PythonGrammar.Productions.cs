/*
 * Builds the LL grammar that the Python parser runs. The constructor creates a Terminal for each
 * token ID and declares every NonTerminal, then assigns each one a Production whose tree
 * construction part turns matched, labeled pieces into AST nodes. All non-terminals are declared
 * before any production is assigned, because the productions refer to one another recursively: for
 * example, test reaches lambdaDefinition, which leads back to test. The options fix two things:
 * whether print and exec or nonlocal join the small statements, and whether parsing starts at a
 * whole module or at a bare expression list. Lookahead callbacks such as IsKeyValueNext choose
 * between alternatives that share a prefix. BinaryLevel and ItemList build the repeated shapes of
 * operator levels and comma lists, and DecoratedTreeConstructionNode folds matched decorators into
 * the function or class they precede.
 */
using System;
using System.Linq;
using QuaneniaSoftware.Text.Languages.Python.Ast;
using QuaneniaSoftware.Text.Languages.Python.Ast.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
using QuaneniaSoftware.Products.Text.Addons.Python;

namespace QuaneniaSoftware.Text.Languages.Python.Implementation {
	/// <summary>
	/// Implements an object that handles the grammar for the Python language.
	/// </summary>
	public partial class PythonGrammar : Grammar {

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="PythonGrammar"/> class.
		/// </summary>
		/// <param name="options">The options (language version and root non-terminal) of the grammar.</param>
		/// <exception cref="ArgumentNullException"><paramref name="options"/> is <see langword="null"/>.</exception>
		public PythonGrammar(IPythonGrammarOptions options) : base("Python") {
			// The check comes before anything reads options.Version or options.RootNonTerminal.
			// Without it a null argument would fail later with a less useful
			// NullReferenceException.
			if (options == null)
				throw new ArgumentNullException("options");

			// This flag is read once, to choose the version-specific small statements. Any version
			// other than Version2 takes the nonlocal branch. Terminals such as ReverseQuote and
			// RightArrow are part of the grammar whatever the version, so the token stream decides
			// whether they can ever appear.
			bool isVersion2 = (options.Version == PythonVersion.Version2);
			// A null tree construction node. A production mapped to it with ">" still consumes its
			// tokens but adds no AST node. This is how blank lines, trailing commas and the
			// metaclass keyword are matched and then dropped.
			ITreeConstructionNode none = null;

			#region Terminals

			// Each Terminal pairs a token ID with an invariant key used as its name in the
			// grammar. ErrorAlias is the localized text that parse errors show in place of that
			// key.
			var newline = new Terminal(PythonTokenId.LineTerminator, "LineTerminator") { ErrorAlias = SR.GetString(SRName.PythonNewlineErrorAlias) };
			// Indent and dedent arrive as their own tokens. The indented form of the suite
			// production needs newline, indent, one or more statements and then dedent, in that
			// order.
			var indent = new Terminal(PythonTokenId.Indent, "Indent") { ErrorAlias = SR.GetString(SRName.PythonIndentErrorAlias) };
			var dedent = new Terminal(PythonTokenId.Dedent, "Dedent") { ErrorAlias = SR.GetString(SRName.PythonDedentErrorAlias) };
			// The punctuation aliases share one format string, filled with the literal character,
			// so the error text names the exact symbol that was expected.
			var openParenthesis = new Terminal(PythonTokenId.OpenParenthesis, "OpenParenthesis") { ErrorAlias = SR.GetString(SRName.PythonPunctuationErrorAlias, "(") };
			var closeParenthesis = new Terminal(PythonTokenId.CloseParenthesis, "CloseParenthesis") { ErrorAlias = SR.GetString(SRName.PythonPunctuationErrorAlias, ")") };
			var openSquareBrace = new Terminal(PythonTokenId.OpenSquareBrace, "OpenSquareBrace") { ErrorAlias = SR.GetString(SRName.PythonPunctuationErrorAlias, "[") };
			var closeSquareBrace = new Terminal(PythonTokenId.CloseSquareBrace, "CloseSquareBrace") { ErrorAlias = SR.GetString(SRName.PythonPunctuationErrorAlias, "]") };
			var openCurlyBrace = new Terminal(PythonTokenId.OpenCurlyBrace, "OpenCurlyBrace") { ErrorAlias = SR.GetString(SRName.PythonPunctuationErrorAlias, "{") };
			var closeCurlyBrace = new Terminal(PythonTokenId.CloseCurlyBrace, "CloseCurlyBrace") { ErrorAlias = SR.GetString(SRName.PythonPunctuationErrorAlias, "}") };
			// The comma is used by the continuation helper, by the ItemList helper and as the
			// second separator form in the raise and except clauses.
			var comma = new Terminal(PythonTokenId.Comma, "Comma") { ErrorAlias = SR.GetString(SRName.PythonPunctuationErrorAlias, ",") };
			// The colon ends block headers through colonSuite. It also separates keys from values,
			// parameter names from annotations, and the parts of a slice, where the flag helper
			// wraps it.
			var colon = new Terminal(PythonTokenId.Colon, "Colon") { ErrorAlias = SR.GetString(SRName.PythonPunctuationErrorAlias, ":") };
			// The dot separates attribute and dotted module names. Relative imports and the
			// ellipsis are built from runs of this same token rather than from a separate token.
			var dot = new Terminal(PythonTokenId.Dot, "Dot") { ErrorAlias = SR.GetString(SRName.PythonPunctuationErrorAlias, ".") };
			var semiColon = new Terminal(PythonTokenId.SemiColon, "SemiColon") { ErrorAlias = SR.GetString(SRName.PythonPunctuationErrorAlias, ";") };
			// This terminal is used both to start a decorator and, inside the multiplicative level
			// of term, as the matrix multiplication operator.
			var decoratorDelimiter = new Terminal(PythonTokenId.DecoratorDelimiter, "DecoratorDelimiter") { ErrorAlias = SR.GetString(SRName.PythonPunctuationErrorAlias, "@") };
			// Only stringConversion uses this terminal. PythonLexer yields this token only when it
			// runs as Version2, so in other versions a backquote never reaches the grammar.
			var reverseQuote = new Terminal(PythonTokenId.ReverseQuote, "ReverseQuote") { ErrorAlias = SR.GetString(SRName.PythonPunctuationErrorAlias, "`") };
			// Only the return annotation of a function definition uses this terminal. PythonLexer
			// does not produce it for Version2, where "->" stays a minus and a greater-than.
			var rightArrow = new Terminal(PythonTokenId.RightArrow, "RightArrow") { ErrorAlias = SR.GetString(SRName.PythonPunctuationErrorAlias, "->") };
			// A plain identifier. Most name positions go through simpleName instead, which also
			// accepts SystemIdentifier.
			var identifier = new Terminal(PythonTokenId.Identifier, "Identifier") { ErrorAlias = SR.GetString(SRName.PythonIdentifierErrorAlias) };
			// The name of a named argument, which may also be a keyword (see IsNamedArgumentNext)
			var argumentName = new Terminal(null, "ArgumentName") {
				ErrorAlias = SR.GetString(SRName.PythonIdentifierErrorAlias),
				CanMatchCallback = s => ((s.TokenReader.LookAheadToken.Id == PythonTokenId.Identifier) || PythonTokenId.IsKeywordClassificationType(s.TokenReader.LookAheadToken.Id))
			};
			// PythonLexer gives this token to names that both begin and end with two underscores,
			// such as __init__. simpleName accepts it next to identifier so those names can still
			// be defined and referenced.
			var systemIdentifier = new Terminal(PythonTokenId.SystemIdentifier, "SystemIdentifier") { ErrorAlias = SR.GetString(SRName.PythonIdentifierErrorAlias) };

			// Operator aliases are formatted with the operator text, just as the punctuation
			// aliases are.
			var operatorAddition = new Terminal(PythonTokenId.OperatorAddition, "OperatorAddition") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "+") };
			var operatorSubtraction = new Terminal(PythonTokenId.OperatorSubtraction, "OperatorSubtraction") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "-") };
			// The asterisk does several jobs: multiplication, a star expression, a "*args"
			// parameter or argument, and the wildcard in "from m import *". Which one applies
			// depends on the production that meets it.
			var operatorMultiplication = new Terminal(PythonTokenId.OperatorMultiplication, "OperatorMultiplication") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "*") };
			// The double asterisk is both the power operator and the "**kwargs" marker in
			// parameter and argument lists.
			var operatorPower = new Terminal(PythonTokenId.OperatorPower, "OperatorPower") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "**") };
			var operatorDivision = new Terminal(PythonTokenId.OperatorDivision, "OperatorDivision") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "/") };
			var operatorFloorDivision = new Terminal(PythonTokenId.OperatorFloorDivision, "OperatorFloorDivision") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "//") };
			var operatorModulus = new Terminal(PythonTokenId.OperatorModulus, "OperatorModulus") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "%") };
			var operatorLeftShift = new Terminal(PythonTokenId.OperatorLeftShift, "OperatorLeftShift") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "<<") };
			var operatorRightShift = new Terminal(PythonTokenId.OperatorRightShift, "OperatorRightShift") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, ">>") };
			var operatorBitwiseAnd = new Terminal(PythonTokenId.OperatorBitwiseAnd, "OperatorBitwiseAnd") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "&") };
			var operatorBitwiseOr = new Terminal(PythonTokenId.OperatorBitwiseOr, "OperatorBitwiseOr") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "|") };
			var operatorExclusiveOr = new Terminal(PythonTokenId.OperatorExclusiveOr, "OperatorExclusiveOr") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "^") };
			var operatorOnesComplement = new Terminal(PythonTokenId.OperatorOnesComplement, "OperatorOnesComplement") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "~") };
			// The comparison terminals are used only by comparisonOperator, which maps each one to
			// a name string.
			var operatorLessThan = new Terminal(PythonTokenId.OperatorLessThan, "OperatorLessThan") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "<") };
			var operatorGreaterThan = new Terminal(PythonTokenId.OperatorGreaterThan, "OperatorGreaterThan") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, ">") };
			var operatorLessThanOrEqual = new Terminal(PythonTokenId.OperatorLessThanOrEqual, "OperatorLessThanOrEqual") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "<=") };
			var operatorGreaterThanOrEqual = new Terminal(PythonTokenId.OperatorGreaterThanOrEqual, "OperatorGreaterThanOrEqual") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, ">=") };
			var operatorEquality = new Terminal(PythonTokenId.OperatorEquality, "OperatorEquality") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "==") };
			var operatorInequality = new Terminal(PythonTokenId.OperatorInequality, "OperatorInequality") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "!=") };
			// A single "=" is used for plain assignment, parameter defaults, named arguments and
			// the metaclass keyword in a class header.
			var operatorAssignment = new Terminal(PythonTokenId.OperatorAssignment, "OperatorAssignment") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "=") };
			// The augmented assignment terminals feed only augmentedAssignmentOperator, which maps
			// each one to the name of its binary operation.
			var operatorAdditionAssignment = new Terminal(PythonTokenId.OperatorAdditionAssignment, "OperatorAdditionAssignment") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "+=") };
			var operatorSubtractionAssignment = new Terminal(PythonTokenId.OperatorSubtractionAssignment, "OperatorSubtractionAssignment") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "-=") };
			var operatorMultiplicationAssignment = new Terminal(PythonTokenId.OperatorMultiplicationAssignment, "OperatorMultiplicationAssignment") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "*=") };
			var operatorPowerAssignment = new Terminal(PythonTokenId.OperatorPowerAssignment, "OperatorPowerAssignment") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "**=") };
			var operatorDivisionAssignment = new Terminal(PythonTokenId.OperatorDivisionAssignment, "OperatorDivisionAssignment") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "/=") };
			var operatorFloorDivisionAssignment = new Terminal(PythonTokenId.OperatorFloorDivisionAssignment, "OperatorFloorDivisionAssignment") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "//=") };
			var operatorModulusAssignment = new Terminal(PythonTokenId.OperatorModulusAssignment, "OperatorModulusAssignment") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "%=") };
			var operatorBitwiseAndAssignment = new Terminal(PythonTokenId.OperatorBitwiseAndAssignment, "OperatorBitwiseAndAssignment") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "&=") };
			var operatorBitwiseOrAssignment = new Terminal(PythonTokenId.OperatorBitwiseOrAssignment, "OperatorBitwiseOrAssignment") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "|=") };
			var operatorExclusiveOrAssignment = new Terminal(PythonTokenId.OperatorExclusiveOrAssignment, "OperatorExclusiveOrAssignment") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "^=") };
			var operatorLeftShiftAssignment = new Terminal(PythonTokenId.OperatorLeftShiftAssignment, "OperatorLeftShiftAssignment") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, "<<=") };
			var operatorRightShiftAssignment = new Terminal(PythonTokenId.OperatorRightShiftAssignment, "OperatorRightShiftAssignment") { ErrorAlias = SR.GetString(SRName.PythonOperatorErrorAlias, ">>=") };

			// Each literal terminal carries its own alias, except that long strings reuse the
			// alias of the short string with the same quote.
			var literalBytes = new Terminal(PythonTokenId.LiteralBytes, "LiteralBytes") { ErrorAlias = SR.GetString(SRName.PythonLiteralBytesErrorAlias) };
			var literalBinaryInteger = new Terminal(PythonTokenId.LiteralBinaryInteger, "LiteralBinaryInteger") { ErrorAlias = SR.GetString(SRName.PythonLiteralBinaryIntegerErrorAlias) };
			var literalDecimalInteger = new Terminal(PythonTokenId.LiteralDecimalInteger, "LiteralDecimalInteger") { ErrorAlias = SR.GetString(SRName.PythonLiteralDecimalIntegerErrorAlias) };
			var literalHexadecimalInteger = new Terminal(PythonTokenId.LiteralHexadecimalInteger, "LiteralHexadecimalInteger") { ErrorAlias = SR.GetString(SRName.PythonLiteralHexadecimalIntegerErrorAlias) };
			var literalOctalInteger = new Terminal(PythonTokenId.LiteralOctalInteger, "LiteralOctalInteger") { ErrorAlias = SR.GetString(SRName.PythonLiteralOctalIntegerErrorAlias) };
			var literalImaginary = new Terminal(PythonTokenId.LiteralImaginary, "LiteralImaginary") { ErrorAlias = SR.GetString(SRName.PythonLiteralImaginaryErrorAlias) };
			var literalReal = new Terminal(PythonTokenId.LiteralReal, "LiteralReal") { ErrorAlias = SR.GetString(SRName.PythonLiteralRealErrorAlias) };
			// The four quoted string kinds are kept apart so that stringLiteral can record which
			// kind was matched in LiteralExpressionKind.
			var literalDoubleQuoteString = new Terminal(PythonTokenId.LiteralDoubleQuoteString, "LiteralDoubleQuoteString") { ErrorAlias = SR.GetString(SRName.PythonLiteralDoubleQuoteStringErrorAlias) };
			var literalDoubleQuoteLongString = new Terminal(PythonTokenId.LiteralDoubleQuoteLongString, "LiteralDoubleQuoteLongString") { ErrorAlias = SR.GetString(SRName.PythonLiteralDoubleQuoteStringErrorAlias) };
			var literalSingleQuoteString = new Terminal(PythonTokenId.LiteralSingleQuoteString, "LiteralSingleQuoteString") { ErrorAlias = SR.GetString(SRName.PythonLiteralSingleQuoteStringErrorAlias) };
			var literalSingleQuoteLongString = new Terminal(PythonTokenId.LiteralSingleQuoteLongString, "LiteralSingleQuoteLongString") { ErrorAlias = SR.GetString(SRName.PythonLiteralSingleQuoteStringErrorAlias) };

			// Keyword terminals. Each alias is formatted with the keyword's spelling, including
			// the capitalized None, True and False.
			var keywordAnd = new Terminal(PythonTokenId.KeywordAnd, "KeywordAnd") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "and") };
			var keywordAs = new Terminal(PythonTokenId.KeywordAs, "KeywordAs") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "as") };
			var keywordAssert = new Terminal(PythonTokenId.KeywordAssert, "KeywordAssert") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "assert") };
			var keywordBreak = new Terminal(PythonTokenId.KeywordBreak, "KeywordBreak") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "break") };
			var keywordClass = new Terminal(PythonTokenId.KeywordClass, "KeywordClass") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "class") };
			var keywordContinue = new Terminal(PythonTokenId.KeywordContinue, "KeywordContinue") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "continue") };
			var keywordDef = new Terminal(PythonTokenId.KeywordDef, "KeywordDef") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "def") };
			var keywordDel = new Terminal(PythonTokenId.KeywordDel, "KeywordDel") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "del") };
			var keywordElIf = new Terminal(PythonTokenId.KeywordElIf, "KeywordElIf") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "elif") };
			var keywordElse = new Terminal(PythonTokenId.KeywordElse, "KeywordElse") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "else") };
			var keywordExcept = new Terminal(PythonTokenId.KeywordExcept, "KeywordExcept") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "except") };
			// exec and print are referenced only in the Version2 small statements. Which words
			// arrive as these keyword tokens depends on the token stream.
			var keywordExec = new Terminal(PythonTokenId.KeywordExec, "KeywordExec") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "exec") };
			var keywordFalse = new Terminal(PythonTokenId.KeywordFalse, "KeywordFalse") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "False") };
			var keywordFinally = new Terminal(PythonTokenId.KeywordFinally, "KeywordFinally") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "finally") };
			var keywordFor = new Terminal(PythonTokenId.KeywordFor, "KeywordFor") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "for") };
			var keywordFrom = new Terminal(PythonTokenId.KeywordFrom, "KeywordFrom") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "from") };
			var keywordGlobal = new Terminal(PythonTokenId.KeywordGlobal, "KeywordGlobal") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "global") };
			var keywordIf = new Terminal(PythonTokenId.KeywordIf, "KeywordIf") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "if") };
			var keywordImport = new Terminal(PythonTokenId.KeywordImport, "KeywordImport") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "import") };
			var keywordIn = new Terminal(PythonTokenId.KeywordIn, "KeywordIn") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "in") };
			var keywordIs = new Terminal(PythonTokenId.KeywordIs, "KeywordIs") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "is") };
			var keywordLambda = new Terminal(PythonTokenId.KeywordLambda, "KeywordLambda") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "lambda") };
			// nonlocal is referenced only in the small statements that are added when the version
			// is not Version2.
			var keywordNonLocal = new Terminal(PythonTokenId.KeywordNonLocal, "KeywordNonLocal") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "nonlocal") };
			// In the atom production these three keywords become SimpleName nodes with fixed text
			// rather than literal nodes.
			var keywordNone = new Terminal(PythonTokenId.KeywordNone, "KeywordNone") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "None") };
			var keywordNot = new Terminal(PythonTokenId.KeywordNot, "KeywordNot") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "not") };
			var keywordOr = new Terminal(PythonTokenId.KeywordOr, "KeywordOr") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "or") };
			var keywordPass = new Terminal(PythonTokenId.KeywordPass, "KeywordPass") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "pass") };
			var keywordPrint = new Terminal(PythonTokenId.KeywordPrint, "KeywordPrint") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "print") };
			var keywordRaise = new Terminal(PythonTokenId.KeywordRaise, "KeywordRaise") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "raise") };
			var keywordReturn = new Terminal(PythonTokenId.KeywordReturn, "KeywordReturn") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "return") };
			var keywordTrue = new Terminal(PythonTokenId.KeywordTrue, "KeywordTrue") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "True") };
			var keywordTry = new Terminal(PythonTokenId.KeywordTry, "KeywordTry") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "try") };
			var keywordWhile = new Terminal(PythonTokenId.KeywordWhile, "KeywordWhile") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "while") };
			var keywordWith = new Terminal(PythonTokenId.KeywordWith, "KeywordWith") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "with") };
			var keywordYield = new Terminal(PythonTokenId.KeywordYield, "KeywordYield") { ErrorAlias = SR.GetString(SRName.PythonKeywordErrorAlias, "yield") };

			#endregion

			#region Non-terminals

			// Non-terminals are created here without productions. Their productions are assigned
			// further down, once every name they refer to exists.
			var compilationUnit = new NonTerminal("CompilationUnit");
			// This wraps the line terminator so that blank lines at module or suite level match an
			// alternative that produces no node.
			var newlineNonTerminal = new NonTerminal("Newline");
			// statement and smallStatement share the statement alias, so an error at either
			// position is reported as a missing statement.
			var statement = new NonTerminal("Statement") { ErrorAlias = SR.GetString(SRName.PythonStatementErrorAlias) };
			var simpleStatementLine = new NonTerminal("SimpleStatementLine");
			var smallStatement = new NonTerminal("SmallStatement") { ErrorAlias = SR.GetString(SRName.PythonStatementErrorAlias) };
			var compoundStatement = new NonTerminal("CompoundStatement");
			// suite and colonSuite are distinct. colonSuite adds the leading colon and its special
			// error handling, while suite is the body alone.
			var suite = new NonTerminal("Suite") { ErrorAlias = SR.GetString(SRName.PythonStatementErrorAlias) };
			var colonSuite = new NonTerminal("ColonSuite");
			var expressionStatement = new NonTerminal("ExpressionStatement");
			// One assignment step, either "= value" or an augmented operator and value. The left
			// side is matched separately by expressionStatement.
			var assignmentTail = new NonTerminal("AssignmentTail");
			var augmentedAssignmentOperator = new NonTerminal("AugmentedAssignmentOperator");
			var printStatement = new NonTerminal("PrintStatement");
			var deleteStatement = new NonTerminal("DeleteStatement");
			var passStatement = new NonTerminal("PassStatement");
			var breakStatement = new NonTerminal("BreakStatement");
			var continueStatement = new NonTerminal("ContinueStatement");
			var returnStatement = new NonTerminal("ReturnStatement");
			var yieldStatement = new NonTerminal("YieldStatement");
			var raiseStatement = new NonTerminal("RaiseStatement");
			var importStatement = new NonTerminal("ImportStatement");
			var dottedAsName = new NonTerminal("DottedAsName");
			// Dotted names are reported as identifiers in errors, since the user is expected to
			// type a name there.
			var dottedName = new NonTerminal("DottedName") { ErrorAlias = SR.GetString(SRName.PythonIdentifierErrorAlias) };
			var fromImportStatement = new NonTerminal("FromImportStatement");
			// The module part of "from ... import". It may be dots only, a name only, or dots
			// followed by a name.
			var relativeModule = new NonTerminal("RelativeModule");
			var importAsName = new NonTerminal("ImportAsName");
			var importAsNames = new NonTerminal("ImportAsNames");
			var globalStatement = new NonTerminal("GlobalStatement");
			var nonLocalStatement = new NonTerminal("NonLocalStatement");
			var execStatement = new NonTerminal("ExecStatement");
			var assertStatement = new NonTerminal("AssertStatement");
			var ifStatement = new NonTerminal("IfStatement");
			var whileStatement = new NonTerminal("WhileStatement");
			var forStatement = new NonTerminal("ForStatement");
			var tryStatement = new NonTerminal("TryStatement");
			var exceptClause = new NonTerminal("ExceptClause");
			var withStatement = new NonTerminal("WithStatement");
			var withItem = new NonTerminal("WithItem");
			var decorated = new NonTerminal("Decorated");
			var decorator = new NonTerminal("Decorator");
			var functionDefinition = new NonTerminal("FunctionDefinition");
			var classDefinition = new NonTerminal("ClassDefinition");
			var inheritanceList = new NonTerminal("InheritanceList");
			var parameterList = new NonTerminal("ParameterList");
			var parameter = new NonTerminal("Parameter") { ErrorAlias = SR.GetString(SRName.PythonIdentifierErrorAlias) };
			// A parenthesized, possibly nested tuple of parameter names, as in a function that
			// unpacks its argument.
			var parameterTarget = new NonTerminal("ParameterTarget");
			var lambdaParameter = new NonTerminal("LambdaParameter") { ErrorAlias = SR.GetString(SRName.PythonIdentifierErrorAlias) };
			var lambdaParameterList = new NonTerminal("LambdaParameterList");
			var simpleName = new NonTerminal("SimpleName") { ErrorAlias = SR.GetString(SRName.PythonIdentifierErrorAlias) };

			// test, testList and the other expression entry points all share the expression alias
			// for error messages.
			var test = new NonTerminal("Test") { ErrorAlias = SR.GetString(SRName.PythonExpressionErrorAlias) };
			var testNoCondition = new NonTerminal("TestNoCondition") { ErrorAlias = SR.GetString(SRName.PythonExpressionErrorAlias) };
			var lambdaDefinition = new NonTerminal("LambdaDefinition");
			var lambdaDefinitionNoCondition = new NonTerminal("LambdaDefinitionNoCondition");
			var orTest = new NonTerminal("OrTest");
			var andTest = new NonTerminal("AndTest");
			var notTest = new NonTerminal("NotTest");
			var comparison = new NonTerminal("Comparison");
			var comparisonOperator = new NonTerminal("ComparisonOperator");
			// The "is not" operator is tried only when IsIsNotOperatorNext accepts the tokens
			// ahead. This lets comparisonOperator list it before the plain "is" alternative
			// without losing the plain case.
			var isNotOperator = new NonTerminal("IsNotOperator") { CanMatchCallback = IsIsNotOperatorNext };
			var starExpression = new NonTerminal("StarExpression");
			var expression = new NonTerminal("Expression") { ErrorAlias = SR.GetString(SRName.PythonExpressionErrorAlias) };
			var exclusiveOrExpression = new NonTerminal("ExclusiveOrExpression");
			var andExpression = new NonTerminal("AndExpression");
			var shiftExpression = new NonTerminal("ShiftExpression");
			var arithmeticExpression = new NonTerminal("ArithmeticExpression");
			var term = new NonTerminal("Term");
			var factor = new NonTerminal("Factor");
			var power = new NonTerminal("Power");
			var primary = new NonTerminal("Primary");
			var trailer = new NonTerminal("Trailer");
			var atom = new NonTerminal("Atom") { ErrorAlias = SR.GetString(SRName.PythonExpressionErrorAlias) };
			// The ellipsis alternative is guarded by IsEllipsisNext, because its three dots would
			// otherwise compete with attribute and relative module dots.
			var ellipsis = new NonTerminal("Ellipsis") { CanMatchCallback = IsEllipsisNext };
			var literal = new NonTerminal("Literal");
			var stringLiteral = new NonTerminal("StringLiteral");
			var stringLiterals = new NonTerminal("StringLiterals");
			var parenthForm = new NonTerminal("ParenthForm");
			// This alternative is tried before parenthForm in atom, and only when
			// IsParenthesizedYieldNext accepts, so "(yield x)" is told apart from an ordinary
			// parenthesized expression.
			var parenthesizedYield = new NonTerminal("ParenthesizedYield") { CanMatchCallback = IsParenthesizedYieldNext };
			var listDisplay = new NonTerminal("ListDisplay");
			var dictOrSetDisplay = new NonTerminal("DictOrSetDisplay");
			// Inside curly braces, the dictionary alternative is taken only when IsKeyValueNext
			// finds a top-level colon before any top-level comma or "for". Otherwise the content
			// is parsed as a set.
			var dictDisplayContent = new NonTerminal("DictDisplayContent") { CanMatchCallback = IsKeyValueNext };
			var keyValue = new NonTerminal("KeyValue");
			var setDisplayContent = new NonTerminal("SetDisplayContent");
			var stringConversion = new NonTerminal("StringConversion");
			var testListComp = new NonTerminal("TestListComp");
			var testList = new NonTerminal("TestList") { ErrorAlias = SR.GetString(SRName.PythonExpressionErrorAlias) };
			var testListStarExpression = new NonTerminal("TestListStarExpression") { ErrorAlias = SR.GetString(SRName.PythonExpressionErrorAlias) };
			var expressionList = new NonTerminal("ExpressionList") { ErrorAlias = SR.GetString(SRName.PythonExpressionErrorAlias) };
			var testOrStar = new NonTerminal("TestOrStar");
			var expressionOrStar = new NonTerminal("ExpressionOrStar");
			var compFor = new NonTerminal("CompFor");
			var compIf = new NonTerminal("CompIf");
			var compIter = new NonTerminal("CompIter");
			var callTrailer = new NonTerminal("CallTrailer");
			var callInlineCompFor = new NonTerminal("CallInlineCompFor");
			var argumentList = new NonTerminal("ArgumentList");
			var argument = new NonTerminal("Argument") { ErrorAlias = SR.GetString(SRName.PythonExpressionErrorAlias) };
			// Named arguments are tried only when IsNamedArgumentNext accepts, so a plain
			// positional argument is not taken apart looking for "=".
			var namedArgument = new NonTerminal("NamedArgument") { CanMatchCallback = IsNamedArgumentNext };
			var subscriptTrailer = new NonTerminal("SubscriptTrailer");
			var sliceItem = new NonTerminal("SliceItem");
			var attributeTrailer = new NonTerminal("AttributeTrailer");
			var yieldExpression = new NonTerminal("YieldExpression");
			// This is the alternative root used when the options ask for an expression rather than
			// a module.
			var expressionRoot = new NonTerminal("ExpressionRoot");

			#endregion

			// A keyword or delimiter whose presence sets a Boolean property
			Func<string, Terminal, NonTerminal> flag = (key, terminal) => {
				// Each call makes a fresh NonTerminal under the given key. A match yields the
				// value "True" for the property it is bound to. When the optional flag is absent,
				// nothing is matched and the property is never set by it.
				var result = new NonTerminal(key);
				// This flag helper serves the two slice colons and the "from" in "yield from".
				result.Production = terminal.ToTerm() > Ast("True");
				return result;
			};

			// Continuations of comma-separated lists only match when an item follows the comma, so a
			// trailing comma ends the list
			Func<string, NonTerminal, NonTerminal> continuation = (key, item) => {
				// Each call creates a separate NonTerminal, so each list gets its own key. The
				// callback gets the item non-terminal, which lets CanMatchItemContinuation check
				// that an item actually follows the comma.
				var result = new NonTerminal(key) { CanMatchCallback = s => CanMatchItemContinuation(s, PythonTokenId.Comma, item) };
				// The comma is consumed but dropped, and only the item's node moves up under
				// "item". For "import a, b", the first module is "first" and the continuation
				// yields just the node for b.
				result.Production = (comma + item["item"]) > AstFrom("item");
				return result;
			};

			#region Module and statements

			// compilation_unit: (NEWLINE | statement)* ENDMARKER
			compilationUnit.Production =
				((newlineNonTerminal > none) | (statement["stmt"] > AstFrom("stmt"))).OnError(this.ErrorFileInput).ZeroOrMore().SetLabel("stmts")
				> Ast<CompilationUnit>().AddToCollectionProperty(c => c.Statements, AstChildrenFrom("stmts"));

			// Blank lines produce no node, so a module or suite holds only real statements.
			newlineNonTerminal.Production = newline.ToTerm() > none;

			// statement: compound_stmt | simple_stmt
			statement.Production =
				(compoundStatement["s"] > AstFrom("s"))
				| (simpleStatementLine["s"] > AstFrom("s"));

			// simple_stmt: small_stmt (';' small_stmt)* [';'] NEWLINE
			var smallStatementContinuation = new NonTerminal("SmallStatementContinuation") {
				CanMatchCallback = s => CanMatchItemContinuation(s, PythonTokenId.SemiColon, smallStatement)
			};
			// The semicolon is dropped and only the following small statement is forwarded. The
			// callback keeps a trailing "a; " from starting another small statement, leaving that
			// semicolon to the optional terminal that follows.
			smallStatementContinuation.Production = (semiColon + smallStatement["item"]) > AstFrom("item");
			// As the ItemList summary describes, AstConditional builds the BlockStatement only
			// when "rest" has entries, so a line holding a single statement gives that statement
			// directly. A missing newline goes through ErrorStatementEnd, which ignores it at the
			// end of the document.
			simpleStatementLine.Production =
				(smallStatement["first"] + smallStatementContinuation.ZeroOrMore().SetLabel("rest") + (semiColon.ToTerm() > none).Optional() + newline.OnError(this.ErrorStatementEnd))
				> AstConditional<BlockStatement>(AstFrom("first"), AstChildrenFrom("rest"))
					.AddToCollectionProperty(b => b.ChildStatements, AstFrom("first"), AstChildrenFrom("rest"));

			// Every alternative forwards its statement node unchanged. The set below is shared by
			// all versions and is extended according to the version flag.
			var smallStatements =
				(expressionStatement["s"] > AstFrom("s"))
				| (deleteStatement["s"] > AstFrom("s"))
				| (passStatement["s"] > AstFrom("s"))
				| (breakStatement["s"] > AstFrom("s"))
				| (continueStatement["s"] > AstFrom("s"))
				| (returnStatement["s"] > AstFrom("s"))
				| (raiseStatement["s"] > AstFrom("s"))
				| (yieldStatement["s"] > AstFrom("s"))
				| (importStatement["s"] > AstFrom("s"))
				| (fromImportStatement["s"] > AstFrom("s"))
				| (globalStatement["s"] > AstFrom("s"))
				| (assertStatement["s"] > AstFrom("s"));
			// For example, "print x" can be parsed as a statement only under Version2. Under any
			// other version it must arrive as a call, and nonlocal becomes available instead.
			if (isVersion2) {
				smallStatements = smallStatements
					| (printStatement["s"] > AstFrom("s"))
					| (execStatement["s"] > AstFrom("s"));
			}
			else
				smallStatements = smallStatements | (nonLocalStatement["s"] > AstFrom("s"));
			// smallStatements is built as a local first because the version branch appends
			// alternatives before it is assigned.
			smallStatement.Production = smallStatements;

			// expr_stmt: testlist_star_expr (augassign (yield_expr|testlist) | ('=' (yield_expr|testlist_star_expr))*)
			expressionStatement.Production =
				(testListStarExpression["lhs"] + assignmentTail.ZeroOrMore().SetLabel("assignments"))
				> new ExpressionStatementTreeConstructionNode();
			// Augmented assignment takes testList on its right, so star expressions are not
			// allowed there. Plain assignment below takes testListStarExpression.
			var augmentedAssignmentValue = new NonTerminal("AugmentedAssignmentValue");
			augmentedAssignmentValue.Production =
				(yieldExpression["rhs"] > AstFrom("rhs"))
				| (testList["rhs"] > AstFrom("rhs"));
			// Plain assignment may also take a yield expression, as in "x = yield y".
			var assignmentValue = new NonTerminal("AssignmentValue");
			assignmentValue.Production =
				(yieldExpression["rhs"] > AstFrom("rhs"))
				| (testListStarExpression["rhs"] > AstFrom("rhs"));
			// Each tail yields an AssignmentStatement holding only its operator and right side.
			// For "a = b = 1", the "lhs" is a and there are two tails, "= b" and "= 1".
			// ExpressionStatementTreeConstructionNode receives both labels.
			assignmentTail.Production =
				((augmentedAssignmentOperator["op"] + augmentedAssignmentValue["value"])
					> Ast<AssignmentStatement>().SetProperty(a => a.Operator, AstFrom("op")).SetProperty(a => a.RightExpression, AstFrom("value")))
				| ((operatorAssignment + assignmentValue["value"])
					> Ast<AssignmentStatement>().SetProperty(a => a.RightExpression, AstFrom("value")));
			// Each alternative yields a name string rather than a node. These are the same names
			// the binary operator levels below use for their operators, such as "Addition" and
			// "LeftShift".
			augmentedAssignmentOperator.Production =
				(operatorAdditionAssignment > Ast("Addition"))
				| (operatorSubtractionAssignment > Ast("Subtraction"))
				| (operatorMultiplicationAssignment > Ast("Multiplication"))
				| (operatorPowerAssignment > Ast("Power"))
				| (operatorDivisionAssignment > Ast("Division"))
				| (operatorFloorDivisionAssignment > Ast("FloorDivision"))
				| (operatorModulusAssignment > Ast("Modulus"))
				| (operatorBitwiseAndAssignment > Ast("BitwiseAnd"))
				| (operatorBitwiseOrAssignment > Ast("BitwiseOr"))
				| (operatorExclusiveOrAssignment > Ast("ExclusiveOr"))
				| (operatorLeftShiftAssignment > Ast("LeftShift"))
				| (operatorRightShiftAssignment > Ast("RightShift"));

			// print_stmt: 'print' ( [ test (',' test)* [','] ] | '>>' test [ (',' test)+ [','] ] )
			var printArguments = new NonTerminal("PrintArguments");
			// In the redirect form the target comes first. For example, "print >>f, x, y" gives
			// TargetExpression f and OutputExpression from testList "x, y". Without a comma only
			// the target is set.
			printArguments.Production =
				((operatorRightShift + test["target"] + (comma + testList["output"]).Optional())
					> Ast<PrintStatement>().SetProperty(p => p.TargetExpression, AstFrom("target")).SetProperty(p => p.OutputExpression, AstFrom("output")))
				| (testList["output"] > Ast<PrintStatement>().SetProperty(p => p.OutputExpression, AstFrom("output")));
			// The arguments are optional, so a bare "print" matches.
			// PrintStatementTreeConstructionNode receives whatever "body" produced, including
			// nothing.
			printStatement.Production =
				(keywordPrint + printArguments["body"].Optional())
				> new PrintStatementTreeConstructionNode(AstFrom("body"));

			// del_stmt: 'del' exprlist
			deleteStatement.Production =
				(keywordDel + expressionList["e"])
				> Ast<DeleteStatement>().SetProperty(d => d.Expression, AstFrom("e"));
			// These three statements carry no data, so a single keyword creates an empty node.
			passStatement.Production = keywordPass.ToTerm() > Ast<PassStatement>();
			breakStatement.Production = keywordBreak.ToTerm() > Ast<BreakStatement>();
			continueStatement.Production = keywordContinue.ToTerm() > Ast<ContinueStatement>();

			// return_stmt: 'return' [testlist]
			returnStatement.Production =
				(keywordReturn + testList["e"].Optional())
				> Ast<ReturnStatement>().SetProperty(r => r.Expression, AstFrom("e"));

			// yield_stmt: yield_expr
			yieldStatement.Production =
				yieldExpression["e"]
				> Ast<ExpressionStatement>().SetProperty(e => e.Expression, AstFrom("e"));

			// raise_stmt: 'raise' [test [('from' test) | (',' test [',' test])]]
			raiseStatement.Production =
				(keywordRaise + (test["type"] + ((keywordFrom | comma) + test["value"] + (comma + test["traceback"]).Optional()).Optional()).Optional())
				> Ast<RaiseStatement>()
					.SetProperty(r => r.ExceptionTypeExpression, AstFrom("type"))
					.SetProperty(r => r.ValueExpression, AstFrom("value"))
					.SetProperty(r => r.TracebackExpression, AstFrom("traceback"));

			// import_name: 'import' dotted_as_name (',' dotted_as_name)*
			importStatement.Production =
				(keywordImport + dottedAsName["first"] + continuation("DottedAsNameContinuation", dottedAsName).ZeroOrMore().SetLabel("rest"))
				> Ast<ImportStatement>().AddToCollectionProperty(i => i.ModuleNames, AstFrom("first"), AstChildrenFrom("rest"));
			// The first identifier and each dot-prefixed part after it are appended into Original.
			// An optional "as" name becomes Binding, as in "import os.path as p".
			dottedAsName.Production =
				(identifier["first"] + (dot + identifier).ZeroOrMore().SetLabel("rest") + (keywordAs + identifier["alias"]).Optional())
				> Ast<BoundName>().AppendToProperty(b => b.Original, AstFrom("first"), AstChildrenFrom("rest")).SetProperty(b => b.Binding, AstFrom("alias"));
			// This is the same as dottedAsName without the alias. relativeModule uses it for the
			// module part of a from-import.
			dottedName.Production =
				(identifier["first"] + (dot + identifier).ZeroOrMore().SetLabel("rest"))
				> Ast<BoundName>().AppendToProperty(b => b.Original, AstFrom("first"), AstChildrenFrom("rest"));

			// import_from: ('from' (('.' | '...')* dotted_name | ('.' | '...')+) 'import' ('*' | '(' import_as_names ')' | import_as_names))
			fromImportStatement.Production =
				(keywordFrom + relativeModule["module"] + keywordImport
					+ ((operatorMultiplication > Ast("ImportAsNames", Ast<BoundName>().SetProperty(b => b.Original, "*")))
						| ((openParenthesis + importAsNames["names"] + closeParenthesis.OnErrorContinue()) > AstFrom("names"))
						| (importAsNames["names"] > AstFrom("names"))).SetLabel("identifiers"))
				> Ast<FromImportStatement>()
					.SetProperty(f => f.ModuleName, AstFrom("module"))
					.AddToCollectionProperty(f => f.Identifiers, AstChildrenFrom("identifiers"));
			// Both parts are optional. "from . import x" gives dots only, "from os import x" gives
			// a name only, and "from ..pkg import x" gives both.
			// RelativeModuleTreeConstructionNode receives the "dots" and "mod" labels.
			relativeModule.Production =
				(dot.ZeroOrMore().SetLabel("dots") + dottedName["mod"].Optional())
				> new RelativeModuleTreeConstructionNode();
			// A single imported name with an optional alias, as in "b as c".
			importAsName.Production =
				(identifier["name"] + (keywordAs + identifier["alias"]).Optional())
				> Ast<BoundName>().SetProperty(b => b.Original, AstFrom("name")).SetProperty(b => b.Binding, AstFrom("alias"));
			// The trailing comma is allowed here, which matters for the parenthesized form "from m
			// import (a, b,)".
			importAsNames.Production =
				(importAsName["first"] + continuation("ImportAsNameContinuation", importAsName).ZeroOrMore().SetLabel("rest") + (comma.ToTerm() > none).Optional())
				> Ast("ImportAsNames", AstFrom("first"), AstChildrenFrom("rest"));

			// global_stmt: 'global' NAME (',' NAME)*
			globalStatement.Production =
				(keywordGlobal + simpleName["first"] + continuation("GlobalNameContinuation", simpleName).ZeroOrMore().SetLabel("rest"))
				> Ast<GlobalStatement>().AddToCollectionProperty(g => g.Names, AstFrom("first"), AstChildrenFrom("rest"));

			// nonlocal_stmt: 'nonlocal' NAME (',' NAME)*
			nonLocalStatement.Production =
				(keywordNonLocal + simpleName["first"] + continuation("NonLocalNameContinuation", simpleName).ZeroOrMore().SetLabel("rest"))
				> Ast<NonLocalStatement>().AddToCollectionProperty(n => n.Names, AstFrom("first"), AstChildrenFrom("rest"));

			// exec_stmt: 'exec' expr ['in' test [',' test]]
			execStatement.Production =
				(keywordExec + expression["code"] + (keywordIn + test["globals"] + (comma + test["locals"]).Optional()).Optional())
				> Ast<ExecuteStatement>()
					.SetProperty(e => e.CodeExpression, AstFrom("code"))
					.SetProperty(e => e.GlobalsExpression, AstFrom("globals"))
					.SetProperty(e => e.LocalsExpression, AstFrom("locals"));

			// assert_stmt: 'assert' test [',' test]
			assertStatement.Production =
				(keywordAssert + test["condition"] + (comma + test["message"]).Optional())
				> Ast<AssertStatement>()
					.SetProperty(a => a.ConditionExpression, AstFrom("condition"))
					.SetProperty(a => a.MessageExpression, AstFrom("message"));

			// compound_stmt: if_stmt | while_stmt | for_stmt | try_stmt | with_stmt | funcdef | classdef | decorated
			compoundStatement.Production =
				(ifStatement["s"] > AstFrom("s"))
				| (whileStatement["s"] > AstFrom("s"))
				| (forStatement["s"] > AstFrom("s"))
				| (tryStatement["s"] > AstFrom("s"))
				| (withStatement["s"] > AstFrom("s"))
				| (functionDefinition["s"] > AstFrom("s"))
				| (classDefinition["s"] > AstFrom("s"))
				| (decorated["s"] > AstFrom("s"));

			// ':' suite
			colonSuite.Production =
				(colon["colon"].OnError(this.ErrorFuncDefColon) + suite["suite"])
				> new ColonSuiteTreeConstructionNode();

			// suite: simple_stmt | NEWLINE INDENT stmt+ DEDENT
			suite.Production =
				(simpleStatementLine["s"] > Ast<BlockStatement>().AddToCollectionProperty(b => b.ChildStatements, AstFrom("s")))
				| ((newline + indent + ((newlineNonTerminal > none) | (statement["stmt"] > AstFrom("stmt"))).OnError(this.ErrorFileInput).OneOrMore().SetLabel("stmts") + dedent.OnError(this.ErrorStatementEnd))
					> Ast<BlockStatement>().AddToCollectionProperty(b => b.ChildStatements, AstChildrenFrom("stmts")));

			// if_stmt: 'if' test ':' suite ('elif' test ':' suite)* ['else' ':' suite]
			var elseClause = new NonTerminal("ElseClause");
			// This is shared by if, while and for. It forwards the body node, so ElseStatement
			// holds the suite itself and not a wrapper.
			elseClause.Production = (keywordElse + colonSuite["body"]) > AstFrom("body");
			// One condition and its body. It serves both the first "if" and every "elif".
			var ifCondition = new NonTerminal("IfStatementCondition");
			// The condition is a full test, so conditional expressions and lambdas are allowed
			// there.
			ifCondition.Production =
				(test["condition"] + colonSuite["body"])
				> Ast<IfStatementCondition>().SetProperty(c => c.ConditionExpression, AstFrom("condition")).SetProperty(c => c.Statement, AstFrom("body"));
			// The first condition and each elif condition are added to Conditions in source order.
			// For "if a: x elif b: y else: z", Conditions holds [a, b] and ElseStatement holds z.
			ifStatement.Production =
				(keywordIf + ifCondition["first"]
					+ ((keywordElIf + ifCondition["condition"]) > AstFrom("condition")).ZeroOrMore().SetLabel("elifs")
					+ elseClause["else"].Optional())
				> Ast<IfStatement>()
					.AddToCollectionProperty(i => i.Conditions, AstFrom("first"), AstChildrenFrom("elifs"))
					.SetProperty(i => i.ElseStatement, AstFrom("else"));

			// while_stmt: 'while' test ':' suite ['else' ':' suite]
			whileStatement.Production =
				(keywordWhile + test["condition"] + colonSuite["body"] + elseClause["else"].Optional())
				> Ast<WhileStatement>()
					.SetProperty(w => w.ConditionExpression, AstFrom("condition"))
					.SetProperty(w => w.LoopStatement, AstFrom("body"))
					.SetProperty(w => w.ElseStatement, AstFrom("else"));

			// for_stmt: 'for' exprlist 'in' testlist ':' suite ['else' ':' suite]
			forStatement.Production =
				(keywordFor + expressionList["element"] + keywordIn + testList["enumerable"] + colonSuite["body"] + elseClause["else"].Optional())
				> Ast<ForStatement>()
					.SetProperty(f => f.ElementExpression, AstFrom("element"))
					.SetProperty(f => f.EnumerableExpression, AstFrom("enumerable"))
					.SetProperty(f => f.LoopStatement, AstFrom("body"))
					.SetProperty(f => f.ElseStatement, AstFrom("else"));

			// try_stmt: 'try' ':' suite ((except_clause ':' suite)+ ['else' ':' suite] ['finally' ':' suite] | 'finally' ':' suite)
			var finallyClause = new NonTerminal("FinallyClause");
			// The finally body is forwarded unchanged, just as elseClause forwards its body.
			finallyClause.Production = (keywordFinally + colonSuite["body"]) > AstFrom("body");
			// The clauses are matched in a fixed order: excepts, then else, then finally. Each
			// part after the body is optional here, so the grammar itself does not demand an
			// except or a finally clause.
			tryStatement.Production =
				(keywordTry + colonSuite["body"]
					+ exceptClause.ZeroOrMore().SetLabel("excepts")
					+ elseClause["else"].Optional()
					+ finallyClause["finally"].Optional())
				> Ast<TryStatement>()
					.SetProperty(t => t.ExecutedStatement, AstFrom("body"))
					.AddToCollectionProperty(t => t.ExceptClauses, AstChildrenFrom("excepts"))
					.SetProperty(t => t.ElseStatement, AstFrom("else"))
					.SetProperty(t => t.FinallyStatement, AstFrom("finally"));

			// except_clause: 'except' [test [('as' | ',') test]] ':' suite
			exceptClause.Production =
				(keywordExcept + (test["condition"] + ((keywordAs | comma) + test["target"]).Optional()).Optional() + colonSuite["body"])
				> Ast<TryStatementExceptClause>()
					.SetProperty(e => e.ConditionExpression, AstFrom("condition"))
					.SetProperty(e => e.TargetExpression, AstFrom("target"))
					.SetProperty(e => e.Statement, AstFrom("body"));

			// with_stmt: 'with' with_item (',' with_item)* ':' suite
			withStatement.Production =
				(keywordWith + withItem["item"] + continuation("WithItemContinuation", withItem).ZeroOrMore().SetLabel("moreitems") + colonSuite["body"])
				> new WithStatementTreeConstructionNode();
			// Each item yields a WithStatement holding one context and an optional target.
			// WithStatementTreeConstructionNode receives the first "item", the "moreitems"
			// continuations and the "body".
			withItem.Production =
				(test["context"] + (keywordAs + expression["target"]).Optional())
				> Ast<WithStatement>()
					.SetProperty(w => w.ContextExpression, AstFrom("context"))
					.SetProperty(w => w.TargetExpression, AstFrom("target"));

			// decorated: decorators (classdef | funcdef)
			decorated.Production =
				(decorator.OneOrMore().SetLabel("decorators")
					+ ((functionDefinition["d"] > AstFrom("d")) | (classDefinition["d"] > AstFrom("d"))).SetLabel("declaration"))
				> new DecoratedTreeConstructionNode();

			// decorator: '@' dotted_name [ '(' [arglist] ')' ] NEWLINE
			var decoratorName = new NonTerminal("DecoratorName");
			// The first identifier and each dot-prefixed part are appended into the Text of one
			// SimpleName, so "@a.b" is held as a single name.
			decoratorName.Production =
				(identifier["first"] + (dot + identifier).ZeroOrMore().SetLabel("rest"))
				> Ast<SimpleName>().AppendToProperty(n => n.Text, AstFrom("first"), AstChildrenFrom("rest"));
			// The parentheses are optional, and their argument list is optional within them.
			// Arguments come from the children of the "args" node, so "@d()" gives no arguments. A
			// missing newline at the end of the document is ignored by ErrorStatementEnd.
			decorator.Production =
				(decoratorDelimiter + decoratorName["name"]
					+ (openParenthesis + argumentList["args"].Optional() + closeParenthesis.OnErrorContinue()).Optional()
					+ newline.OnError(this.ErrorStatementEnd))
				> Ast<Decorator>()
					.SetProperty(d => d.Name, AstFrom("name"))
					.AddToCollectionProperty(d => d.Arguments, AstChildrenFrom("args"));

			// funcdef: 'def' NAME parameters ['->' test] ':' suite
			functionDefinition.Production =
				(keywordDef + simpleName["name"]
					+ openParenthesis.OnError(this.ErrorFuncDefOpenParenthesis)
					+ parameterList["parameters"].Optional()
					+ closeParenthesis.OnErrorContinue()
					+ (rightArrow + test["annotation"]).Optional()
					+ colonSuite["body"])
				> Ast<FunctionDeclaration>()
					.SetProperty(f => f.Name, AstFrom("name"))
					.AddToCollectionProperty(f => f.Parameters, AstChildrenFrom("parameters"))
					.SetProperty(f => f.ReturnAnnotationExpression, AstFrom("annotation"))
					.SetProperty(f => f.Body, AstFrom("body"));

			// typedargslist: parameter (',' parameter)* [',']
			parameterList.Production =
				(parameter["first"] + continuation("ParameterContinuation", parameter).ZeroOrMore().SetLabel("rest") + (comma.ToTerm() > none).Optional())
				> Ast("Parameters", AstFrom("first"), AstChildrenFrom("rest"));
			// The alternatives are tried in order: a "*" with an optional name (a bare "*" carries
			// no name), "**" with a name, a plain name with an optional annotation and default,
			// and finally a parenthesized tuple target. For example, "x: int = 0" sets the name,
			// the annotation and the initializer.
			parameter.Production =
				((operatorMultiplication + simpleName["name"].Optional() + (colon + test["annotation"]).Optional())
					> Ast<Parameter>().SetProperty(p => p.Kind, ParameterKind.Tuple).SetProperty(p => p.Name, AstFrom("name")).SetProperty(p => p.AnnotationExpression, AstFrom("annotation")))
				| ((operatorPower + simpleName["name"] + (colon + test["annotation"]).Optional())
					> Ast<Parameter>().SetProperty(p => p.Kind, ParameterKind.Dictionary).SetProperty(p => p.Name, AstFrom("name")).SetProperty(p => p.AnnotationExpression, AstFrom("annotation")))
				| ((simpleName["name"] + (colon + test["annotation"]).Optional() + (operatorAssignment + test["initializer"]).Optional())
					> Ast<Parameter>().SetProperty(p => p.Name, AstFrom("name")).SetProperty(p => p.AnnotationExpression, AstFrom("annotation")).SetProperty(p => p.InitializerExpression, AstFrom("initializer")))
				| ((parameterTarget["target"] + (operatorAssignment + test["initializer"]).Optional())
					> Ast<Parameter>().AddToCollectionProperty(p => p.ChildParameters, AstChildrenFrom("target")).SetProperty(p => p.InitializerExpression, AstFrom("initializer")));
			// A Python 2 parameter that unpacks a tuple: (a, (b, c))
			var parameterTargetItem = new NonTerminal("ParameterTargetItem");
			// Items may nest further targets, so "(a, (b, c))" gives a Parameter whose second
			// child has its own ChildParameters.
			parameterTargetItem.Production =
				(simpleName["name"] > Ast<Parameter>().SetProperty(p => p.Name, AstFrom("name")))
				| (parameterTarget["target"] > Ast<Parameter>().AddToCollectionProperty(p => p.ChildParameters, AstChildrenFrom("target")));
			// The parentheses bound the tuple, and a trailing comma inside them is accepted. The
			// items become the children of the "ParameterTarget" node that parameter reads through
			// AstChildrenFrom.
			parameterTarget.Production =
				(openParenthesis + parameterTargetItem["first"] + continuation("ParameterTargetContinuation", parameterTargetItem).ZeroOrMore().SetLabel("rest") + (comma.ToTerm() > none).Optional() + closeParenthesis.OnErrorContinue())
				> Ast("ParameterTarget", AstFrom("first"), AstChildrenFrom("rest"));

			// classdef: 'class' NAME ['(' [arglist] ')'] ':' suite
			classDefinition.Production =
				(keywordClass + simpleName["name"]
					+ (openParenthesis + inheritanceList["inheritance"].Optional() + closeParenthesis.OnErrorContinue()).Optional()
					+ colonSuite["body"].OnComplete(this.ClassDefBodyComplete))
				> Ast<ClassDeclaration>()
					.SetProperty(c => c.Name, AstFrom("name"))
					.AddToCollectionProperty(c => c.Inheritance, AstChildrenFrom("inheritance"))
					.SetProperty(c => c.Body, AstFrom("body"));
			// The keyword form is guarded by IsMetaclassArgumentNext, so a base class expression
			// is never read as "name =".
			var metaclassArgument = new NonTerminal("MetaclassArgument") { CanMatchCallback = IsMetaclassArgumentNext };
			// The whole "metaclass = M" part maps to none. For "class A(B, metaclass=M)" the
			// Inheritance collection receives only B.
			metaclassArgument.Production = (identifier + operatorAssignment + test) > none;
			var inheritanceItem = new NonTerminal("InheritanceItem");
			// The metaclass alternative is tried first. Otherwise test would match the name and
			// then stop at the "=".
			inheritanceItem.Production =
				(metaclassArgument > none)
				| (test["e"] > AstFrom("e"));
			// Items that produced nothing do not show up among the children, so only base class
			// expressions reach ClassDeclaration.Inheritance.
			inheritanceList.Production =
				(inheritanceItem["first"] + continuation("InheritanceContinuation", inheritanceItem).ZeroOrMore().SetLabel("rest") + (comma.ToTerm() > none).Optional())
				> Ast("Inheritance", AstFrom("first"), AstChildrenFrom("rest"));

			// Both token kinds produce the same SimpleName. The matched text becomes Text whether
			// or not the name is wrapped in double underscores.
			simpleName.Production =
				(identifier["name"] > Ast<SimpleName>().SetProperty(n => n.Text, AstFrom("name")))
				| (systemIdentifier["name"] > Ast<SimpleName>().SetProperty(n => n.Text, AstFrom("name")));

			#endregion

			#region Expressions

			// test: or_test ['if' or_test 'else' test] | lambdef
			test.Production =
				((orTest["true"] + (keywordIf + orTest["condition"] + keywordElse + test["false"]).Optional())
					> AstConditional<ConditionalExpression>(AstFrom("true"), AstFrom("condition"))
						.SetProperty(c => c.TrueExpression, AstFrom("true"))
						.SetProperty(c => c.ConditionExpression, AstFrom("condition"))
						.SetProperty(c => c.FalseExpression, AstFrom("false")))
				| (lambdaDefinition["l"] > AstFrom("l"));

			// test_nocond: or_test | lambdef_nocond
			testNoCondition.Production =
				(orTest["t"] > AstFrom("t"))
				| (lambdaDefinitionNoCondition["l"] > AstFrom("l"));

			// lambdef: 'lambda' [varargslist] ':' test
			lambdaDefinition.Production =
				(keywordLambda + lambdaParameterList["parameters"].Optional() + colon + test["body"])
				> Ast<LambdaExpression>()
					.AddToCollectionProperty(l => l.Parameters, AstChildrenFrom("parameters"))
					.SetProperty(l => l.ChildExpression, AstFrom("body"));
			// The body is testNoCondition, so inside a comprehension "if" clause an "if" that
			// follows the lambda body is left to the comprehension and not read as a conditional
			// expression.
			lambdaDefinitionNoCondition.Production =
				(keywordLambda + lambdaParameterList["parameters"].Optional() + colon + testNoCondition["body"])
				> Ast<LambdaExpression>()
					.AddToCollectionProperty(l => l.Parameters, AstChildrenFrom("parameters"))
					.SetProperty(l => l.ChildExpression, AstFrom("body"));
			// Lambda parameters use the same "Parameters" container and continuation shape as def
			// parameters, so both reach the Parameters collection the same way.
			lambdaParameterList.Production =
				(lambdaParameter["first"] + continuation("LambdaParameterContinuation", lambdaParameter).ZeroOrMore().SetLabel("rest") + (comma.ToTerm() > none).Optional())
				> Ast("Parameters", AstFrom("first"), AstChildrenFrom("rest"));
			// This mirrors parameter but has no annotations, since a colon ends the lambda's
			// parameter list, and no tuple targets.
			lambdaParameter.Production =
				((operatorMultiplication + simpleName["name"].Optional())
					> Ast<Parameter>().SetProperty(p => p.Kind, ParameterKind.Tuple).SetProperty(p => p.Name, AstFrom("name")))
				| ((operatorPower + simpleName["name"])
					> Ast<Parameter>().SetProperty(p => p.Kind, ParameterKind.Dictionary).SetProperty(p => p.Name, AstFrom("name")))
				| ((simpleName["name"] + (operatorAssignment + test["initializer"]).Optional())
					> Ast<Parameter>().SetProperty(p => p.Name, AstFrom("name")).SetProperty(p => p.InitializerExpression, AstFrom("initializer")));

			// or_test: and_test ('or' and_test)*
			orTest.Production = this.BinaryLevel(andTest, orTest, keywordOr.ToTerm() > Ast("ConditionalOr"), IsConditionalOrOperatorPair);
			// and_test: not_test ('and' not_test)*
			andTest.Production = this.BinaryLevel(notTest, andTest, keywordAnd.ToTerm() > Ast("ConditionalAnd"), IsConditionalAndOperatorPair);
			// not_test: 'not' not_test | comparison
			notTest.Production =
				((keywordNot + notTest["child"]) > Ast<UnaryOperatorExpression>().SetProperty(u => u.Operator, OperatorKind.Negation).SetProperty(u => u.ChildExpression, AstFrom("child")))
				| (comparison["c"] > AstFrom("c"));

			// comparison: expr (comp_op expr)*
			comparison.Production = this.BinaryLevel(expression, comparison, comparisonOperator["op"] > AstFrom("op"), IsComparisonOperatorPair);
			// "is not" is tried before plain "is", and "not in" is matched as two keywords. For "a
			// is not b" the operator name is "ReferenceInequality", and for "a not in b" it is
			// "NotIn".
			comparisonOperator.Production =
				(isNotOperator["op"] > AstFrom("op"))
				| (operatorLessThan > Ast("LessThan"))
				| (operatorGreaterThan > Ast("GreaterThan"))
				| (operatorEquality > Ast("ValueEquality"))
				| (operatorGreaterThanOrEqual > Ast("GreaterThanOrEqual"))
				| (operatorLessThanOrEqual > Ast("LessThanOrEqual"))
				| (operatorInequality > Ast("ValueInequality"))
				| (keywordIn > Ast("In"))
				| ((keywordNot + keywordIn) > Ast("NotIn"))
				| (keywordIs > Ast("ReferenceEquality"));
			// The two keywords together give one operator name, so the comparison node never holds
			// a separate negation.
			isNotOperator.Production = (keywordIs + keywordNot) > Ast("ReferenceInequality");

			// star_expr: '*' expr
			starExpression.Production =
				(operatorMultiplication + expression["child"])
				> Ast<StarExpression>().SetProperty(s => s.ChildExpression, AstFrom("child"));

			// expr: xor_expr ('|' xor_expr)*
			expression.Production = this.BinaryLevel(exclusiveOrExpression, expression, operatorBitwiseOr.ToTerm() > Ast("BitwiseOr"), IsBitwiseOrOperatorPair);
			// xor_expr: and_expr ('^' and_expr)*
			exclusiveOrExpression.Production = this.BinaryLevel(andExpression, exclusiveOrExpression, operatorExclusiveOr.ToTerm() > Ast("ExclusiveOr"), IsExclusiveOrOperatorPair);
			// and_expr: shift_expr ('&' shift_expr)*
			andExpression.Production = this.BinaryLevel(shiftExpression, andExpression, operatorBitwiseAnd.ToTerm() > Ast("BitwiseAnd"), IsBitwiseAndOperatorPair);
			// shift_expr: arith_expr (('<<'|'>>') arith_expr)*
			shiftExpression.Production = this.BinaryLevel(arithmeticExpression, shiftExpression,
				(operatorLeftShift > Ast("LeftShift")) | (operatorRightShift > Ast("RightShift")), IsShiftOperatorPair);
			// arith_expr: term (('+'|'-') term)*
			arithmeticExpression.Production = this.BinaryLevel(term, arithmeticExpression,
				(operatorAddition > Ast("Addition")) | (operatorSubtraction > Ast("Subtraction")), IsAdditiveOperatorPair);
			// term: factor (('*'|'/'|'%'|'//') factor)*
			term.Production = this.BinaryLevel(factor, term,
				(operatorMultiplication > Ast("Multiplication")) | (operatorDivision > Ast("Division")) | (operatorModulus > Ast("Modulus")) | (operatorFloorDivision > Ast("FloorDivision"))
				| (decoratorDelimiter > Ast("MatrixMultiplication")), IsMultiplicativeOperatorPair);

			// factor: ('+'|'-'|'~') factor | power
			factor.Production =
				((operatorAddition + factor["child"]) > Ast<UnaryOperatorExpression>().SetProperty(u => u.Operator, OperatorKind.Addition).SetProperty(u => u.ChildExpression, AstFrom("child")))
				| ((operatorSubtraction + factor["child"]) > Ast<UnaryOperatorExpression>().SetProperty(u => u.Operator, OperatorKind.Subtraction).SetProperty(u => u.ChildExpression, AstFrom("child")))
				| ((operatorOnesComplement + factor["child"]) > Ast<UnaryOperatorExpression>().SetProperty(u => u.Operator, OperatorKind.OnesComplement).SetProperty(u => u.ChildExpression, AstFrom("child")))
				| (power["p"] > AstFrom("p"));

			// power: primary ['**' factor]
			power.Production =
				(primary["left"] + (operatorPower + factor["right"]).Optional())
				> AstConditional<BinaryOperatorExpression>(AstFrom("left"), AstFrom("right"))
					.SetProperty(b => b.LeftExpression, AstFrom("left"))
					.SetProperty(b => b.Operator, OperatorKind.Power)
					.SetProperty(b => b.RightExpression, AstFrom("right"));

			// primary: atom trailer*
			primary.Production =
				(atom["atom"] + trailer.ZeroOrMore().SetLabel("trailers"))
				> new PrimaryTreeConstructionNode();

			// trailer: '(' [arglist] ')' | '[' subscriptlist ']' | '.' NAME
			trailer.Production =
				(callTrailer["t"] > AstFrom("t"))
				| (subscriptTrailer["t"] > AstFrom("t"))
				| (attributeTrailer["t"] > AstFrom("t"));
			// This is the ".name" trailer. Only the name is set here, and
			// PrimaryTreeConstructionNode receives the "atom" and the "trailers" to combine.
			attributeTrailer.Production =
				(dot + simpleName["name"])
				> Ast<AttributeReferenceExpression>().SetProperty(a => a.Name, AstFrom("name"));
			// The arguments and an inline comprehension are each optional. A missing ")" goes
			// through OnErrorContinue. The InvocationExpression template is given to
			// CallTreeConstructionNode, which also receives the "comp" label.
			callTrailer.Production =
				(openParenthesis + argumentList["args"].Optional() + callInlineCompFor["comp"].Optional() + closeParenthesis.OnErrorContinue())
				> new CallTreeConstructionNode(Ast<InvocationExpression>().AddToCollectionProperty(i => i.Arguments, AstChildrenFrom("args")));
			// This callback decides whether a "for" comprehension follows inside the call, as in
			// "f(x for x in y)". There argumentList has matched "x" and compFor takes the rest.
			callInlineCompFor.CanMatchCallback = s => CanMatchCallInlineCompFor(s, compFor);
			// The comprehension node is forwarded unchanged under "comp".
			callInlineCompFor.Production = compFor["c"] > AstFrom("c");

			// arglist: argument (',' argument)* [',']
			argumentList.Production =
				(argument["first"] + continuation("ArgumentContinuation", argument).ZeroOrMore().SetLabel("rest") + (comma.ToTerm() > none).Optional())
				> Ast("Arguments", AstFrom("first"), AstChildrenFrom("rest"));
			// Order matters. A named argument is tried first, under its lookahead callback,
			// because otherwise "x=1" would begin as the test "x". The "*" and "**" forms come
			// before the plain test, which they would otherwise never reach.
			argument.Production =
				(namedArgument["a"] > AstFrom("a"))
				| ((operatorMultiplication + test["e"]) > Ast<Argument>().SetProperty(a => a.Kind, ArgumentKind.Tuple).SetProperty(a => a.Expression, AstFrom("e")))
				| ((operatorPower + test["e"]) > Ast<Argument>().SetProperty(a => a.Kind, ArgumentKind.Dictionary).SetProperty(a => a.Expression, AstFrom("e")))
				| (test["e"] > Ast<Argument>().SetProperty(a => a.Kind, ArgumentKind.Normal).SetProperty(a => a.Expression, AstFrom("e")));
			// argumentName also accepts keyword tokens, so "f(print=1)" still parses. The name's
			// text is wrapped in a new SimpleName, and Kind stays Normal.
			namedArgument.Production =
				(argumentName["name"] + operatorAssignment + test["e"])
				> Ast<Argument>()
					.SetProperty(a => a.Kind, ArgumentKind.Normal)
					.SetProperty(a => a.Name, Ast<SimpleName>().SetProperty(n => n.Text, AstFrom("name")))
					.SetProperty(a => a.Expression, AstFrom("e"));

			// subscriptlist: subscript (',' subscript)* [',']
			subscriptTrailer.Production =
				(openSquareBrace + sliceItem["first"] + continuation("SliceItemContinuation", sliceItem).ZeroOrMore().SetLabel("rest") + (comma.ToTerm() > none).Optional() + closeSquareBrace.OnErrorContinue())
				> Ast<SliceExpression>().AddToCollectionProperty(s => s.Items, AstFrom("first"), AstChildrenFrom("rest"));
			// subscript: test | [test] ':' [test] [':' [test]]
			var firstColon = flag("SliceFirstColon", colon);
			// This is a separate flag instance for the second colon, so the two colons set
			// different properties.
			var secondColon = flag("SliceSecondColon", colon);
			// Every part is optional. For "a[1:]" this gives lower 1 and HasFirstColon, with no
			// upper bound. For "a[::2]" it gives both colon flags and a stride of 2. The flags let
			// "a[1]" be told apart from "a[1:]".
			sliceItem.Production =
				(test["lower"].Optional() + (firstColon["first"] + test["upper"].Optional() + (secondColon["second"] + test["stride"].Optional()).Optional()).Optional())
				> Ast<SliceItem>()
					.SetProperty(s => s.LowerBoundExpression, AstFrom("lower"))
					.SetProperty(s => s.HasFirstColon, AstFrom("first"))
					.SetProperty(s => s.UpperBoundExpression, AstFrom("upper"))
					.SetProperty(s => s.HasSecondColon, AstFrom("second"))
					.SetProperty(s => s.StrideExpression, AstFrom("stride"));

			// atom: '(' [yield_expr|testlist_comp] ')' | '[' [listmaker] ']' | '{' [dictorsetmaker] '}' | '`' testlist1 '`' | NAME | NUMBER | STRING+ | '...'
			atom.Production =
				(parenthesizedYield["a"] > AstFrom("a"))
				| (parenthForm["a"] > AstFrom("a"))
				| (listDisplay["a"] > AstFrom("a"))
				| (dictOrSetDisplay["a"] > AstFrom("a"))
				| (stringConversion["a"] > AstFrom("a"))
				| (simpleName["a"] > AstFrom("a"))
				| (literal["a"] > AstFrom("a"))
				| (stringLiterals["a"] > AstFrom("a"))
				| (ellipsis["a"] > AstFrom("a"))
				| (keywordNone > Ast<SimpleName>().SetProperty(n => n.Text, "None"))
				| (keywordTrue > Ast<SimpleName>().SetProperty(n => n.Text, "True"))
				| (keywordFalse > Ast<SimpleName>().SetProperty(n => n.Text, "False"));
			// The ellipsis is three consecutive Dot tokens, because PythonLexer emits "." as Dot
			// unless a digit follows it.
			ellipsis.Production = (dot + dot + dot) > Ast<Ellipsis>();
			// Each numeric token sets its own Kind and keeps the raw token text as StringValue. No
			// value is parsed here, so "0x1F" stays text.
			literal.Production =
				(literalDecimalInteger["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.DecimalInteger).SetProperty(l => l.StringValue, AstFrom("v")))
				| (literalBinaryInteger["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.BinaryInteger).SetProperty(l => l.StringValue, AstFrom("v")))
				| (literalHexadecimalInteger["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.HexadecimalInteger).SetProperty(l => l.StringValue, AstFrom("v")))
				| (literalOctalInteger["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.OctalInteger).SetProperty(l => l.StringValue, AstFrom("v")))
				| (literalImaginary["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.Imaginary).SetProperty(l => l.StringValue, AstFrom("v")))
				| (literalReal["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.Real).SetProperty(l => l.StringValue, AstFrom("v")));
			// The four quoted string kinds pass their match to StringLiteralSuccess. Bytes
			// literals skip that callback.
			stringLiteral.Production =
				(literalDoubleQuoteString["v"].OnSuccess(this.StringLiteralSuccess) > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.DoubleQuoteString).SetProperty(l => l.StringValue, AstFrom("v")))
				| (literalDoubleQuoteLongString["v"].OnSuccess(this.StringLiteralSuccess) > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.DoubleQuoteLongString).SetProperty(l => l.StringValue, AstFrom("v")))
				| (literalSingleQuoteString["v"].OnSuccess(this.StringLiteralSuccess) > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.SingleQuoteString).SetProperty(l => l.StringValue, AstFrom("v")))
				| (literalSingleQuoteLongString["v"].OnSuccess(this.StringLiteralSuccess) > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.SingleQuoteLongString).SetProperty(l => l.StringValue, AstFrom("v")))
				| (literalBytes["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.Bytes).SetProperty(l => l.StringValue, AstFrom("v")));
			// Adjacent literals such as 'a' "b" give one node of kind ConcatenatedString. A single
			// literal is passed through as matched, keeping its own kind.
			stringLiterals.Production =
				(stringLiteral["first"] + stringLiteral.ZeroOrMore().SetLabel("rest"))
				> AstConditional<LiteralExpression>(AstFrom("first"), AstChildrenFrom("rest"))
					.SetProperty(l => l.Kind, LiteralExpressionKind.ConcatenatedString);

			// '(' [yield_expr|testlist_comp] ')'
			parenthForm.Production =
				(openParenthesis + ((closeParenthesis.ToTerm() > none) | ((testListComp["content"] + closeParenthesis.OnErrorContinue()) > AstFrom("content"))))
				> new ParenthFormOrGeneratorExpressionTreeConstructionNode();
			// '(' yield_expr ')'
			parenthesizedYield.Production =
				(openParenthesis + yieldExpression["child"] + closeParenthesis.OnErrorContinue())
				> Ast<ParenthesizedExpression>().SetProperty(p => p.ChildExpression, AstFrom("child"));

			// testlist_comp: (test|star_expr) ( comp_for | (',' (test|star_expr))* [','] )
			testListComp.Production =
				(testOrStar["first"]
					+ ((compFor["comp"] > Ast("Items", AstFrom("comp")))
						| ((continuation("TestOrStarContinuation", testOrStar).OneOrMore().SetLabel("items") + (comma.ToTerm() > none).Optional()) > Ast("Items", AstChildrenFrom("items")))
						| (comma.ToTerm() > none)
					).SetLabel("rest").Optional())
				> Ast("TestListComp", AstFrom("first"), AstChildrenFrom("rest"));
			// Either a full test or a star expression, which is the item type of tuple, list and
			// set contents.
			testOrStar.Production =
				(test["e"] > AstFrom("e"))
				| (starExpression["e"] > AstFrom("e"));
			// This is narrower than testOrStar. It is used for the targets of "for", "del" and
			// comprehensions, where a comparison-level test is not expected.
			expressionOrStar.Production =
				(expression["e"] > AstFrom("e"))
				| (starExpression["e"] > AstFrom("e"));

			// '[' [testlist_comp] ']'
			listDisplay.Production =
				(openSquareBrace + ((closeSquareBrace.ToTerm() > none) | ((testListComp["content"] + closeSquareBrace.OnErrorContinue()) > AstFrom("content"))))
				> new ListDisplayTreeConstructionNode();

			// '{' [dictorsetmaker] '}'
			dictOrSetDisplay.Production =
				(openCurlyBrace + ((closeCurlyBrace.ToTerm() > new DictDisplayTreeConstructionNode())
					| ((dictDisplayContent["content"] + closeCurlyBrace.OnErrorContinue()) > AstFrom("content"))
					| ((setDisplayContent["content"] + closeCurlyBrace.OnErrorContinue()) > AstFrom("content"))).SetLabel("display"))
				> AstFrom("display");
			// This is parallel to testListComp but with key-value items: one pair followed by a
			// comprehension, more pairs, or a lone trailing comma.
			var keyValues = new NonTerminal("KeyValues");
			// The "rest" part is optional, so "{k: v}" gives just the first pair. With a
			// comprehension, the "Items" node holds that comprehension in place of further pairs.
			keyValues.Production =
				(keyValue["first"]
					+ ((compFor["comp"] > Ast("Items", AstFrom("comp")))
						| ((continuation("KeyValueContinuation", keyValue).OneOrMore().SetLabel("items") + (comma.ToTerm() > none).Optional()) > Ast("Items", AstChildrenFrom("items")))
						| (comma.ToTerm() > none)
					).SetLabel("rest").Optional())
				> Ast("KeyValues", AstFrom("first"), AstChildrenFrom("rest"));
			// DictDisplayTreeConstructionNode receives the "items" label. The same node type also
			// handles the empty "{}" case directly in dictOrSetDisplay.
			dictDisplayContent.Production =
				keyValues["items"]
				> new DictDisplayTreeConstructionNode();
			// Key and value are each full tests, so "{a if c else b: 1}" keeps the conditional in
			// the key.
			keyValue.Production =
				(test["key"] + colon + test["value"])
				> Ast<KeyValueExpression>().SetProperty(k => k.KeyExpression, AstFrom("key")).SetProperty(k => k.ValueExpression, AstFrom("value"));
			// This reuses testListComp, so a set comprehension has the same shape as a list one.
			// It is reached only after IsKeyValueNext has declined.
			setDisplayContent.Production =
				testListComp["content"]
				> new SetDisplayTreeConstructionNode();

			// '`' testlist1 '`'
			stringConversion.Production =
				(reverseQuote + testList["child"] + reverseQuote.OnErrorContinue())
				> Ast<StringConversionExpression>().SetProperty(s => s.ChildExpression, AstFrom("child"));

			// testlist: test (',' test)* [',']
			testList.Production = this.ItemList(test, continuation("TestContinuation", test), comma);
			// testlist_star_expr: (test|star_expr) (',' (test|star_expr))* [',']
			testListStarExpression.Production = this.ItemList(testOrStar, continuation("TestOrStarListContinuation", testOrStar), comma);
			// exprlist: (expr|star_expr) (',' (expr|star_expr))* [',']
			expressionList.Production = this.ItemList(expressionOrStar, continuation("ExpressionOrStarContinuation", expressionOrStar), comma);

			// comp_for: 'for' exprlist 'in' or_test [comp_iter]
			compFor.Production =
				(keywordFor + expressionList["element"] + keywordIn + orTest["enumerable"] + compIter["next"].Optional())
				> Ast<ComprehensionFor>()
					.SetProperty(c => c.ElementExpression, AstFrom("element"))
					.SetProperty(c => c.EnumerableExpression, AstFrom("enumerable"))
					.SetProperty(c => c.NextClause, AstFrom("next"));
			// comp_if: 'if' test_nocond [comp_iter]
			compIf.Production =
				(keywordIf + testNoCondition["condition"] + compIter["next"].Optional())
				> Ast<ComprehensionIf>()
					.SetProperty(c => c.ConditionExpression, AstFrom("condition"))
					.SetProperty(c => c.NextClause, AstFrom("next"));
			// A comprehension clause chains to the next one through NextClause. For example, "for
			// x in y if x for z in x" nests a for, then an if, then a for.
			compIter.Production =
				(compFor["c"] > AstFrom("c"))
				| (compIf["c"] > AstFrom("c"));

			// yield_expr: 'yield' ['from' test | testlist]
			yieldExpression.Production =
				(keywordYield + flag("YieldFrom", keywordFrom)["from"].Optional() + testList["child"].Optional())
				> Ast<YieldExpression>()
					.SetProperty(y => y.UseSubiterator, AstFrom("from"))
					.SetProperty(y => y.ChildExpression, AstFrom("child"));

			// Trailing blank lines are consumed so that an expression followed by newlines still
			// completes. The node produced is the testList result itself.
			expressionRoot.Production =
				(testList["e"] + (newlineNonTerminal > none).ZeroOrMore())
				> AstFrom("e");

			#endregion

			// Any RootNonTerminal value other than Expression starts at compilationUnit.
			this.Root = (options.RootNonTerminal == PythonGrammarRootNonTerminal.Expression ? expressionRoot : compilationUnit);
		}

		#endregion

		#region Production helpers

		/// <summary>
		/// Called when a statement is not followed by a newline or a block by a dedent: the end of the
		/// document needs neither.
		/// </summary>
		private IParserErrorResult ErrorStatementEnd(IParserState state) {
			// At the end of the document a missing newline or dedent is ignored. Anywhere else the
			// error is reported and parsing continues.
			return (state.TokenReader.IsAtEnd ? ParserErrorResults.Ignore : ParserErrorResults.Continue);
		}

		/// <summary>
		/// Returns whether a key-value pair (an expression followed by a colon) is next, which makes a
		/// curly-brace display a dictionary rather than a set.
		/// </summary>
		private static bool IsKeyValueNext(IParserState state) {
			// The scan starts at the first token inside the braces, because openCurlyBrace has
			// already been matched when this callback runs.
			ITokenReader tokenReader = state.TokenReader;
			// Push saves the reader position, and the Pop in the finally block restores it on
			// every return path, so this lookahead consumes no tokens.
			tokenReader.Push();
			try {
				// depth counts the brackets opened during the scan. Colons and commas inside them
				// belong to nested constructs such as calls, slices and inner displays, and are
				// ignored.
				int depth = 0;
				while (!tokenReader.IsAtEnd) {
					switch (tokenReader.LookAheadToken.Id) {
						case PythonTokenId.OpenParenthesis:
						case PythonTokenId.OpenSquareBrace:
						case PythonTokenId.OpenCurlyBrace:
							depth++;
							break;
						case PythonTokenId.CloseParenthesis:
						case PythonTokenId.CloseSquareBrace:
						case PythonTokenId.CloseCurlyBrace:
							// A closing bracket at depth zero is the display's own "}" or an
							// unbalanced bracket. Either way no top-level colon was seen, so for
							// "{a}" the result is false.
							if (depth == 0)
								return false;
							// This bracket closes one opened during the scan, so the scan returns
							// to the enclosing level.
							depth--;
							break;
						case PythonTokenId.KeywordLambda:
							// A lambda's parameters end at a colon of their own
							return false;
						// A colon at the top level means a key-value pair. For "{f(a): 1}" the
						// tokens f, "(" (depth 1), a and ")" (depth 0) pass, and then the colon at
						// depth 0 returns true.
						case PythonTokenId.Colon:
							if (depth == 0)
								return true;
							break;
						// A comma or "for" at the top level before any colon marks a set element
						// or a set comprehension, as in "{a, b}" or "{x for x in y}".
						case PythonTokenId.Comma:
						case PythonTokenId.KeywordFor:
							if (depth == 0)
								return false;
							break;
					}
					// Tokens not handled by the switch, such as names and operators, are simply
					// passed over.
					tokenReader.Advance();
				}
				// Running out of tokens without a decision is treated as not a dictionary, so
				// incomplete input falls back to the set alternative.
				return false;
			}
			finally {
				// Restoring the position here matters because the parser goes on to match the
				// chosen alternative from the first token inside the braces.
				tokenReader.Pop();
			}
		}

		/// <summary>
		/// Returns the production of one binary operator precedence level: the operand, then optionally
		/// an operator and the rest of the level; the right-nested result is rotated to left associativity.
		/// </summary>
		private EbnfProduction BinaryLevel(NonTerminal operand, NonTerminal self, EbnfProduction operatorProduction, Func<BinaryOperatorExpression, BinaryOperatorExpression, bool> isSameLevel) {
			// The operator gets its own non-terminal, named from the level's key, such as
			// "OrTestOperator". Its result can then be labeled "op" and copied into the Operator
			// property.
			var operatorNonTerminal = new NonTerminal(self.Key + "Operator");
			// operatorProduction yields either an operator name string or, for comparisons, the
			// forwarded result of comparisonOperator.
			operatorNonTerminal.Production = operatorProduction;
			// The rule is right-recursive, so "a - b - c" first parses as a - (b - c).
			// AstLeftAssociativity rotates it to (a - b) - c, using isSameLevel to tell which
			// nested nodes belong to this level. A lone operand passes through AstConditional
			// without any BinaryOperatorExpression.
			return
				(operand["left"] + (operatorNonTerminal["op"] + self["right"]).Optional())
				> AstLeftAssociativity<Expression, BinaryOperatorExpression>(
					AstConditional<BinaryOperatorExpression>(AstFrom("left"), AstFrom("right"))
						.SetProperty(b => b.LeftExpression, AstFrom("left"))
						.SetProperty(b => b.Operator, AstFrom("op"))
						.SetProperty(b => b.RightExpression, AstFrom("right")),
					b => b.LeftExpression, b => b.RightExpression, isSameLevel);
		}

		/// <summary>
		/// Returns the production of a comma-separated list that is a tuple when it has more than one item
		/// or a trailing comma.
		/// </summary>
		private EbnfProduction ItemList(NonTerminal item, NonTerminal continuation, Terminal delimiter) {
			// A trailing delimiter is turned into a "trail" value so that AstConditional sees it.
			// For this reason "x," is a one-item tuple while "x" alone is passed through
			// unchanged. For "a, b" the TupleExpression Items are [a, b].
			return
				(item["first"] + continuation.ZeroOrMore().SetLabel("rest") + (delimiter.ToTerm() > Ast("Comma")).SetLabel("trail").Optional())
				> AstConditional<TupleExpression>(AstFrom("first"), AstChildrenFrom("rest"), AstFrom("trail"))
					.AddToCollectionProperty(t => t.Items, AstFrom("first"), AstChildrenFrom("rest"));
		}

		#endregion

		#region Tree construction

		/// <summary>
		/// Adds the decorators matched as "decorators" to the declaration matched as "declaration".
		/// </summary>
		private class DecoratedTreeConstructionNode : TreeConstructionNodeBase {
			/// <summary>
			/// The node is built from the labels "declaration" and "decorators" that the decorated
			/// production sets.
			/// </summary>
			public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
				// With no matches there is nothing to decorate, and the result is null.
				if (matches == null)
					return null;
				// The declaration alternative forwards the FunctionDeclaration or ClassDeclaration
				// built by its own production. A node that is not a DeclarationBase gives null
				// here, and the decorators are then dropped.
				var declarationMatch = matches.FirstOrDefault(m => m.Label == "declaration");
				var declaration = (declarationMatch != null ? declarationMatch.Node as DeclarationBase : null);
				if (declaration != null) {
					var decoratorsMatch = matches.FirstOrDefault(m => m.Label == "decorators");
					// Each decorator's node is a child of the "decorators" match. OfType keeps
					// only the Decorator nodes, in the order they were matched.
					if ((decoratorsMatch != null) && (decoratorsMatch.Node != null) && decoratorsMatch.Node.HasChildren) {
						foreach (var decorator in decoratorsMatch.Node.Children.OfType<Decorator>())
							declaration.Decorators.Add(decorator);
					}
					// The declaration's start is moved back to the start of the whole match, so
					// its span begins at the first "@" and not at "def" or "class".
					declaration.StartOffset = matches.StartOffset;
				}
				// The declaration itself is returned with its decorators attached. No separate
				// node wraps it, so the statement list sees a plain function or class declaration.
				return declaration;
			}
		}

		#endregion

	}
}
