/*
 * Builds the JavaScript grammar for an LL parser in a single constructor. Terminals come first,
 * one per token id and each with an error alias taken from localized resources. Non-terminals are
 * then declared and given their productions, so that productions can refer to each other
 * recursively. Each production pairs an EBNF pattern, whose parts are labeled with indexers such
 * as ["cond"], with tree construction after the > operator that turns those labeled matches into
 * AST nodes. BinaryLevel builds the eleven binary operator precedence levels,
 * MemberChainTreeConstructionNode joins member, index and call trailers into nested expressions,
 * and options.RootNonTerminal picks the start symbol last.
 */
using System;
using System.Linq;
using QuaneniaSoftware.Products.Text.Addons.JavaScript;
using QuaneniaSoftware.Text.Languages.JavaScript.Ast;
using QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation {
	/// <summary>
	/// Implements an object that handles the grammar for the JavaScript language.
	/// </summary>
	public partial class JavaScriptGrammar : Grammar {

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="JavaScriptGrammar"/> class.
		/// </summary>
		/// <param name="options">The options (root non-terminal) of the grammar.</param>
		/// <exception cref="ArgumentNullException"><paramref name="options"/> is <see langword="null"/>.</exception>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		public JavaScriptGrammar(IJavaScriptGrammarOptions options) : base("JavaScript") {
			// Checked before any terminal or non-terminal is built, because the options are read
			// only at the very end, to choose the root; a null argument throws
			// ArgumentNullException.
			if (options == null)
				throw new ArgumentNullException("options");

			#region Terminals

			// The instance is used only for GetKey, which supplies the key string that every
			// Terminal receives together with its numeric token id.
			JavaScriptTokenId tokenId = new JavaScriptTokenId();
			// Punctuation factory: it builds a terminal for the id and formats the punctuation
			// error alias with the literal text, so "{" gives an alias that shows that character
			// in parse error messages.
			Func<int, string, Terminal> punctuation = (id, text) => new Terminal(id, tokenId.GetKey(id)) { ErrorAlias = SR.GetString(SRName.JavaScriptPunctuationErrorAlias, text) };
			// Keyword factory, shaped like the punctuation one but using the keyword error alias
			// resource.
			Func<int, string, Terminal> keyword = (id, text) => new Terminal(id, tokenId.GetKey(id)) { ErrorAlias = SR.GetString(SRName.JavaScriptKeywordErrorAlias, text) };
			// Operator factory, shaped like the punctuation one but using the operator error alias
			// resource.
			Func<int, string, Terminal> op = (id, text) => new Terminal(id, tokenId.GetKey(id)) { ErrorAlias = SR.GetString(SRName.JavaScriptOperatorErrorAlias, text) };
			// Literal tokens have no fixed text, so this factory takes the resource name of a
			// whole alias string instead of formatting one with text.
			Func<int, SRName, Terminal> literal = (id, alias) => new Terminal(id, tokenId.GetKey(id)) { ErrorAlias = SR.GetString(alias) };

			// The @ prefix is only C# verbatim identifier syntax; @openCurlyBrace is the same name
			// as openCurlyBrace, and it sets terminal variables apart from the non-terminal
			// variables declared below.
			var @openCurlyBrace = punctuation(JavaScriptTokenId.OpenCurlyBrace, "{");
			var @closeCurlyBrace = punctuation(JavaScriptTokenId.CloseCurlyBrace, "}");
			var @openSquareBrace = punctuation(JavaScriptTokenId.OpenSquareBrace, "[");
			var @closeSquareBrace = punctuation(JavaScriptTokenId.CloseSquareBrace, "]");
			var @openParenthesis = punctuation(JavaScriptTokenId.OpenParenthesis, "(");
			var @closeParenthesis = punctuation(JavaScriptTokenId.CloseParenthesis, ")");
			var @dot = punctuation(JavaScriptTokenId.Dot, ".");
			var @comma = punctuation(JavaScriptTokenId.Comma, ",");
			var @colon = punctuation(JavaScriptTokenId.Colon, ":");
			// The semicolon closes most statements, and many productions attach
			// ErrorImplicitSemiColon to it so a missing ';' is handled by that error handler
			// rather than failing the statement.
			var @semiColon = punctuation(JavaScriptTokenId.SemiColon, ";");
			var @questionMark = punctuation(JavaScriptTokenId.QuestionMark, "?");

			// Built directly rather than by a factory because its alias is a plain resource
			// string; the same identifier alias is reused for the parameter and simpleName
			// non-terminals.
			var @identifier = new Terminal(JavaScriptTokenId.Identifier, tokenId.GetKey(JavaScriptTokenId.Identifier)) { ErrorAlias = SR.GetString(SRName.JavaScriptIdentifierErrorAlias) };
			// Literal terminals; literalExpression and propertyName turn each one into a
			// LiteralExpression that keeps the token text and a kind matching the terminal.
			var @literalDecimalInteger = literal(JavaScriptTokenId.LiteralDecimalInteger, SRName.JavaScriptLiteralDecimalIntegerErrorAlias);
			var @literalDoubleQuoteString = literal(JavaScriptTokenId.LiteralDoubleQuoteString, SRName.JavaScriptLiteralDoubleQuoteStringErrorAlias);
			var @literalHexadecimalInteger = literal(JavaScriptTokenId.LiteralHexadecimalInteger, SRName.JavaScriptLiteralHexadecimalIntegerErrorAlias);
			var @literalReal = literal(JavaScriptTokenId.LiteralReal, SRName.JavaScriptLiteralRealErrorAlias);
			var @literalRegularExpression = literal(JavaScriptTokenId.LiteralRegularExpression, SRName.JavaScriptLiteralRegularExpressionErrorAlias);
			var @literalSingleQuoteString = literal(JavaScriptTokenId.LiteralSingleQuoteString, SRName.JavaScriptLiteralSingleQuoteStringErrorAlias);

			// Keyword terminals. There is no 'get' or 'set' keyword: getters and setters in object
			// literals start with a plain identifier and are told apart by callbacks.
			var @keywordBreak = keyword(JavaScriptTokenId.KeywordBreak, "break");
			var @keywordCase = keyword(JavaScriptTokenId.KeywordCase, "case");
			var @keywordCatch = keyword(JavaScriptTokenId.KeywordCatch, "catch");
			var @keywordContinue = keyword(JavaScriptTokenId.KeywordContinue, "continue");
			var @keywordDebugger = keyword(JavaScriptTokenId.KeywordDebugger, "debugger");
			var @keywordDefault = keyword(JavaScriptTokenId.KeywordDefault, "default");
			var @keywordDelete = keyword(JavaScriptTokenId.KeywordDelete, "delete");
			var @keywordDo = keyword(JavaScriptTokenId.KeywordDo, "do");
			var @keywordElse = keyword(JavaScriptTokenId.KeywordElse, "else");
			var @keywordFalse = keyword(JavaScriptTokenId.KeywordFalse, "false");
			var @keywordFinally = keyword(JavaScriptTokenId.KeywordFinally, "finally");
			var @keywordFor = keyword(JavaScriptTokenId.KeywordFor, "for");
			var @keywordFunction = keyword(JavaScriptTokenId.KeywordFunction, "function");
			var @keywordIf = keyword(JavaScriptTokenId.KeywordIf, "if");
			// 'in' appears in two roles: as a relational operator and as the keyword of the for-in
			// form in forStatementCore, which is why the NoIn non-terminals exist.
			var @keywordIn = keyword(JavaScriptTokenId.KeywordIn, "in");
			var @keywordInstanceOf = keyword(JavaScriptTokenId.KeywordInstanceOf, "instanceof");
			var @keywordNew = keyword(JavaScriptTokenId.KeywordNew, "new");
			var @keywordNull = keyword(JavaScriptTokenId.KeywordNull, "null");
			var @keywordReturn = keyword(JavaScriptTokenId.KeywordReturn, "return");
			var @keywordSwitch = keyword(JavaScriptTokenId.KeywordSwitch, "switch");
			var @keywordThis = keyword(JavaScriptTokenId.KeywordThis, "this");
			var @keywordThrow = keyword(JavaScriptTokenId.KeywordThrow, "throw");
			var @keywordTrue = keyword(JavaScriptTokenId.KeywordTrue, "true");
			var @keywordTry = keyword(JavaScriptTokenId.KeywordTry, "try");
			var @keywordTypeOf = keyword(JavaScriptTokenId.KeywordTypeOf, "typeof");
			var @keywordVar = keyword(JavaScriptTokenId.KeywordVar, "var");
			var @keywordVoid = keyword(JavaScriptTokenId.KeywordVoid, "void");
			var @keywordWhile = keyword(JavaScriptTokenId.KeywordWhile, "while");
			var @keywordWith = keyword(JavaScriptTokenId.KeywordWith, "with");

			// Operator terminals; a few, such as '+', '-', '++' and '--', serve both as unary and
			// as binary or postfix operators, depending on which production matches them.
			var @operatorLessThan = op(JavaScriptTokenId.OperatorLessThan, "<");
			var @operatorGreaterThan = op(JavaScriptTokenId.OperatorGreaterThan, ">");
			var @operatorLessThanOrEqual = op(JavaScriptTokenId.OperatorLessThanOrEqual, "<=");
			var @operatorGreaterThanOrEqual = op(JavaScriptTokenId.OperatorGreaterThanOrEqual, ">=");
			var @operatorEquality = op(JavaScriptTokenId.OperatorEquality, "==");
			var @operatorInequality = op(JavaScriptTokenId.OperatorInequality, "!=");
			var @operatorStrictEquality = op(JavaScriptTokenId.OperatorStrictEquality, "===");
			var @operatorStrictInequality = op(JavaScriptTokenId.OperatorStrictInequality, "!==");
			var @operatorAddition = op(JavaScriptTokenId.OperatorAddition, "+");
			var @operatorSubtraction = op(JavaScriptTokenId.OperatorSubtraction, "-");
			var @operatorMultiplication = op(JavaScriptTokenId.OperatorMultiplication, "*");
			var @operatorDivision = op(JavaScriptTokenId.OperatorDivision, "/");
			var @operatorModulus = op(JavaScriptTokenId.OperatorModulus, "%");
			var @operatorIncrement = op(JavaScriptTokenId.OperatorIncrement, "++");
			var @operatorDecrement = op(JavaScriptTokenId.OperatorDecrement, "--");
			var @operatorLeftShift = op(JavaScriptTokenId.OperatorLeftShift, "<<");
			var @operatorRightShift = op(JavaScriptTokenId.OperatorRightShift, ">>");
			var @operatorZeroFillRightShift = op(JavaScriptTokenId.OperatorZeroFillRightShift, ">>>");
			var @operatorBitwiseAnd = op(JavaScriptTokenId.OperatorBitwiseAnd, "&");
			var @operatorBitwiseOr = op(JavaScriptTokenId.OperatorBitwiseOr, "|");
			var @operatorExclusiveOr = op(JavaScriptTokenId.OperatorExclusiveOr, "^");
			var @operatorNegation = op(JavaScriptTokenId.OperatorNegation, "!");
			var @operatorOnesComplement = op(JavaScriptTokenId.OperatorOnesComplement, "~");
			var @operatorConditionalAnd = op(JavaScriptTokenId.OperatorConditionalAnd, "&&");
			var @operatorConditionalOr = op(JavaScriptTokenId.OperatorConditionalOr, "||");
			// Plain '=' is used both in variable declarations and as the simple assignment
			// operator.
			var @operatorAssignment = op(JavaScriptTokenId.OperatorAssignment, "=");
			var @operatorAdditionAssignment = op(JavaScriptTokenId.OperatorAdditionAssignment, "+=");
			var @operatorSubtractionAssignment = op(JavaScriptTokenId.OperatorSubtractionAssignment, "-=");
			var @operatorMultiplicationAssignment = op(JavaScriptTokenId.OperatorMultiplicationAssignment, "*=");
			var @operatorDivisionAssignment = op(JavaScriptTokenId.OperatorDivisionAssignment, "/=");
			var @operatorModulusAssignment = op(JavaScriptTokenId.OperatorModulusAssignment, "%=");
			var @operatorLeftShiftAssignment = op(JavaScriptTokenId.OperatorLeftShiftAssignment, "<<=");
			var @operatorRightShiftAssignment = op(JavaScriptTokenId.OperatorRightShiftAssignment, ">>=");
			var @operatorZeroFillRightShiftAssignment = op(JavaScriptTokenId.OperatorZeroFillRightShiftAssignment, ">>>=");
			var @operatorBitwiseAndAssignment = op(JavaScriptTokenId.OperatorBitwiseAndAssignment, "&=");
			var @operatorBitwiseOrAssignment = op(JavaScriptTokenId.OperatorBitwiseOrAssignment, "|=");
			var @operatorExclusiveOrAssignment = op(JavaScriptTokenId.OperatorExclusiveOrAssignment, "^=");

			#endregion

			#region Non-terminals

			// Shared aliases, so errors inside any of several expression or statement
			// non-terminals are reported with the same wording.
			string expressionAlias = SR.GetString(SRName.JavaScriptExpressionErrorAlias);
			string statementAlias = SR.GetString(SRName.JavaScriptStatementErrorAlias);

			// Non-terminals are created before any production is assigned, because productions
			// refer to one another and to themselves.
			var compilationUnit = new NonTerminal("CompilationUnit");
			var statementList = new NonTerminal("StatementList");
			// A source element is either a function declaration or a statement, so errors in it
			// are reported as a statement.
			var sourceElement = new NonTerminal("SourceElement") { ErrorAlias = statementAlias };
			var functionDeclaration = new NonTerminal("FunctionDeclaration");
			var functionExpression = new NonTerminal("FunctionExpression");
			var functionBody = new NonTerminal("FunctionBody");
			var formalParameterList = new NonTerminal("FormalParameterList");
			var parameter = new NonTerminal("Parameter") { ErrorAlias = SR.GetString(SRName.JavaScriptIdentifierErrorAlias) };
			var simpleName = new NonTerminal("SimpleName") { ErrorAlias = SR.GetString(SRName.JavaScriptIdentifierErrorAlias) };

			// Statement alternatives are chosen in the order given in its production further
			// below.
			var statement = new NonTerminal("Statement") { ErrorAlias = statementAlias };
			var block = new NonTerminal("Block");
			var variableStatement = new NonTerminal("VariableStatement");
			var variableDeclarationList = new NonTerminal("VariableDeclarationList");
			var variableDeclarationListNoIn = new NonTerminal("VariableDeclarationListNoIn");
			var variableDeclaration = new NonTerminal("VariableDeclaration");
			var variableDeclarationNoIn = new NonTerminal("VariableDeclarationNoIn");
			var emptyStatement = new NonTerminal("EmptyStatement");
			// An expression statement cannot start with '{' or 'function', which start a block and a function declaration
			var expressionStatement = new NonTerminal("ExpressionStatement") { CanMatchCallback = s => !s.TokenReader.AreNext(JavaScriptTokenId.OpenCurlyBrace) && !s.TokenReader.AreNext(JavaScriptTokenId.KeywordFunction) && this.expression.CanMatch(s) };
			// Like the other statement non-terminals, this one gets its production in the
			// Statements region.
			var ifStatement = new NonTerminal("IfStatement");
			var doStatement = new NonTerminal("DoStatement");
			var whileStatement = new NonTerminal("WhileStatement");
			var forStatement = new NonTerminal("ForStatement");
			// The initializer and core of a for statement have their own aliases, so errors after
			// "for (" name the part of the header that failed.
			var forStatementInitializer = new NonTerminal("ForStatementInitializer") { ErrorAlias = SR.GetString(SRName.JavaScriptForStatementInitializerErrorAlias) };
			var forStatementCore = new NonTerminal("ForStatementCore") { ErrorAlias = SR.GetString(SRName.JavaScriptForStatementCoreErrorAlias) };
			var continueStatement = new NonTerminal("ContinueStatement");
			var breakStatement = new NonTerminal("BreakStatement");
			var returnStatement = new NonTerminal("ReturnStatement");
			var withStatement = new NonTerminal("WithStatement");
			var switchStatement = new NonTerminal("SwitchStatement");
			var switchSection = new NonTerminal("SwitchSection");
			var switchLabel = new NonTerminal("SwitchLabel");
			// A labeled statement and an expression statement both can start with an identifier;
			// this callback decides whether the labeled alternative is tried at all.
			var labeledStatement = new NonTerminal("LabeledStatement") { CanMatchCallback = IsIdentifierColonNext };
			var throwStatement = new NonTerminal("ThrowStatement");
			var tryStatement = new NonTerminal("TryStatement");
			var catchClause = new NonTerminal("CatchClause");
			var finallyClause = new NonTerminal("FinallyClause");
			var debuggerStatement = new NonTerminal("DebuggerStatement");
			// Used for the optional label after 'break' and 'continue'; the callback
			// CanMatchSimpleNameOnSameLine decides whether an identifier there is taken as the
			// label.
			var labelOnSameLine = new NonTerminal("LabelOnSameLine") { CanMatchCallback = this.CanMatchSimpleNameOnSameLine };
			// Used after 'return' and 'throw'; the callback CanMatchExpressionOnSameLine decides
			// whether the following tokens are taken as the operand.
			var expressionOnSameLine = new NonTerminal("ExpressionOnSameLine") { CanMatchCallback = this.CanMatchExpressionOnSameLine };

			// Kept in a field rather than a local because the expressionStatement callback reads
			// this.expression when it runs during parsing, after the constructor has finished.
			this.expression = new NonTerminal("Expression") { ErrorAlias = expressionAlias };
			// The NoIn forms exclude the 'in' operator so that, in "for (x in o)", the initializer
			// stops at x and the 'in' is left for forStatementCore.
			var expressionNoIn = new NonTerminal("ExpressionNoIn") { ErrorAlias = expressionAlias };
			var expressionContinuation = new NonTerminal("ExpressionContinuation");
			var expressionContinuationNoIn = new NonTerminal("ExpressionContinuationNoIn");
			var assignmentExpression = new NonTerminal("AssignmentExpression") { ErrorAlias = expressionAlias };
			var assignmentExpressionNoIn = new NonTerminal("AssignmentExpressionNoIn") { ErrorAlias = expressionAlias };
			// Yields an operator kind name; a plain '=' yields "None".
			var assignmentOperator = new NonTerminal("AssignmentOperator");
			var conditionalExpression = new NonTerminal("ConditionalExpression");
			var conditionalExpressionNoIn = new NonTerminal("ConditionalExpressionNoIn");
			var unaryExpression = new NonTerminal("UnaryExpression") { ErrorAlias = expressionAlias };
			var unaryOperator = new NonTerminal("UnaryOperator");
			var postfixExpression = new NonTerminal("PostfixExpression");
			// The callback CanMatchIncrementOrDecrementOnSameLine decides whether a following '++'
			// or '--' is taken as a postfix operator of the preceding expression.
			var postfixOperator = new NonTerminal("PostfixOperator") { CanMatchCallback = this.CanMatchIncrementOrDecrementOnSameLine };
			var leftHandSideExpression = new NonTerminal("LeftHandSideExpression");
			// The head of a member chain, to which member, index and call trailers are added.
			var memberTarget = new NonTerminal("MemberTarget");
			// The head used after 'new', which takes member and index trailers but no call
			// trailers.
			var newTarget = new NonTerminal("NewTarget");
			var newExpression = new NonTerminal("NewExpression");
			var memberTrailer = new NonTerminal("MemberTrailer");
			var indexTrailer = new NonTerminal("IndexTrailer");
			var callTrailer = new NonTerminal("CallTrailer");
			var arguments = new NonTerminal("Arguments");
			var argument = new NonTerminal("Argument") { ErrorAlias = expressionAlias };
			var primaryExpression = new NonTerminal("PrimaryExpression") { ErrorAlias = expressionAlias };
			var literalExpression = new NonTerminal("Literal");
			var arrayLiteral = new NonTerminal("ArrayLiteral");
			// Matches only a comma that is not directly followed by ']'. For "[1, 2,]": before ",
			// 2" the callback accepts and 2 is added; before ",]" AreNext(Comma) is true but
			// AreNext(Comma, CloseSquareBrace) is also true, so it refuses, and the optional
			// trailing comma in arrayLiteral takes the comma instead.
			var arrayElementContinuation = new NonTerminal("ArrayElementContinuation") { CanMatchCallback = s => s.TokenReader.AreNext(JavaScriptTokenId.Comma) && !s.TokenReader.AreNext(JavaScriptTokenId.Comma, JavaScriptTokenId.CloseSquareBrace) };
			var objectLiteral = new NonTerminal("ObjectLiteral");
			// Same rule as for arrays: for "{a: 1, b: 2,}" the last comma is left to the optional
			// trailing comma of objectLiteral, because it is directly followed by '}'.
			var propertyAssignmentContinuation = new NonTerminal("PropertyAssignmentContinuation") { CanMatchCallback = s => s.TokenReader.AreNext(JavaScriptTokenId.Comma) && !s.TokenReader.AreNext(JavaScriptTokenId.Comma, JavaScriptTokenId.CloseCurlyBrace) };
			var propertyAssignment = new NonTerminal("PropertyAssignment");
			// The getter alternative begins with a plain identifier; the callback
			// CanMatchPropertyAssignmentGet decides whether it is tried.
			var propertyGetter = new NonTerminal("PropertyGetter") { CanMatchCallback = this.CanMatchPropertyAssignmentGet };
			// The setter alternative begins with a plain identifier; the callback
			// CanMatchPropertyAssignmentSet decides whether it is tried.
			var propertySetter = new NonTerminal("PropertySetter") { CanMatchCallback = this.CanMatchPropertyAssignmentSet };
			// Property names share one alias, whether an identifier, string or number matched
			// them.
			var propertyName = new NonTerminal("PropertyName") { ErrorAlias = SR.GetString(SRName.JavaScriptPropertyNameErrorAlias) };

			#endregion

			// A null tree construction node, used where a match must yield no AST node: an empty
			// statement, a 'default' label and a trailing comma.
			ITreeConstructionNode none = null;

			#region Program

			// compilationUnit: sourceElement*
			compilationUnit.Production =
				sourceElement.OnError(this.ErrorCompilationUnit).ZeroOrMore().SetLabel("elems")
				> Ast<CompilationUnit>().AddToCollectionProperty(c => c.SourceElements, AstChildrenFrom("elems"));

			// statementList: statement*
			statementList.Production =
				statement.OnError(this.ErrorBlock).ZeroOrMore().SetLabel("stmts")
				> Ast<BlockStatement>().AddToCollectionProperty(b => b.ChildStatements, AstChildrenFrom("stmts"));

			// sourceElement: functionDeclaration | statement
			sourceElement.Production =
				(functionDeclaration["e"] > AstFrom("e"))
				| (statement["e"] > AstFrom("e"));

			// functionDeclaration: 'function' identifier '(' formalParameterList? ')' functionBody
			functionDeclaration.Production =
				(@keywordFunction + simpleName["name"] + @openParenthesis + formalParameterList["params"].Optional() + @closeParenthesis + functionBody["body"])
				> Ast<FunctionDeclaration>()
					.SetProperty(f => f.Name, AstFrom("name"))
					.AddToCollectionProperty(f => f.Parameters, AstChildrenFrom("params"))
					.SetProperty(f => f.Body, AstFrom("body"));

			// functionExpression: 'function' identifier? '(' formalParameterList? ')' functionBody
			functionExpression.Production =
				(@keywordFunction + simpleName["name"].Optional() + @openParenthesis + formalParameterList["params"].Optional() + @closeParenthesis + functionBody["body"])
				> Ast<FunctionExpression>()
					.SetProperty(f => f.Name, AstFrom("name"))
					.AddToCollectionProperty(f => f.Parameters, AstChildrenFrom("params"))
					.SetProperty(f => f.Body, AstFrom("body"));

			// formalParameterList: parameter (',' parameter)*
			formalParameterList.Production =
				(parameter["first"] + ((@comma + parameter["p"]) > AstFrom("p")).ZeroOrMore().SetLabel("rest"))
				> Ast("Parameters", AstFrom("first"), AstChildrenFrom("rest"));
			// The identifier's text goes into a SimpleName, which becomes the Name of a
			// ParameterDeclaration.
			parameter.Production =
				@identifier["name"]
				> Ast<ParameterDeclaration>().SetProperty(p => p.Name, Ast<SimpleName>().SetProperty(n => n.Text, AstFrom("name")));

			// functionBody: '{' sourceElement* '}'
			functionBody.Production =
				(@openCurlyBrace + sourceElement.OnError(this.ErrorBlock).ZeroOrMore().SetLabel("elems") + @closeCurlyBrace.OnErrorContinue())
				> Ast<FunctionBody>().AddToCollectionProperty(b => b.SourceElements, AstChildrenFrom("elems"));

			// Turns an identifier token into a SimpleName holding its text; declarations, labels,
			// member names and identifier expressions all reuse it.
			simpleName.Production =
				@identifier["name"] > Ast<SimpleName>().SetProperty(n => n.Text, AstFrom("name"));

			#endregion

			#region Statements

			// Because emptyStatement yields none, a lone ';' adds no child to a block.
			// labeledStatement is tried before expressionStatement, and expressionStatement
			// refuses '{' and 'function', so those start a block or a function declaration
			// instead.
			statement.Production =
				(block["s"] > AstFrom("s"))
				| (variableStatement["s"] > AstFrom("s"))
				| (emptyStatement > none)
				| (ifStatement["s"] > AstFrom("s"))
				| (doStatement["s"] > AstFrom("s"))
				| (whileStatement["s"] > AstFrom("s"))
				| (forStatement["s"] > AstFrom("s"))
				| (continueStatement["s"] > AstFrom("s"))
				| (breakStatement["s"] > AstFrom("s"))
				| (returnStatement["s"] > AstFrom("s"))
				| (withStatement["s"] > AstFrom("s"))
				| (switchStatement["s"] > AstFrom("s"))
				| (throwStatement["s"] > AstFrom("s"))
				| (tryStatement["s"] > AstFrom("s"))
				| (debuggerStatement["s"] > AstFrom("s"))
				| (labeledStatement["s"] > AstFrom("s"))
				| (expressionStatement["s"] > AstFrom("s"));

			// block: '{' statement* '}'
			block.Production =
				(@openCurlyBrace + statement.OnError(this.ErrorBlock).ZeroOrMore().SetLabel("stmts") + @closeCurlyBrace.OnErrorContinue())
				> Ast<BlockStatement>().AddToCollectionProperty(b => b.ChildStatements, AstChildrenFrom("stmts"));

			// variableStatement: 'var' variableDeclarationList ';'
			variableStatement.Production =
				(@keywordVar + variableDeclarationList["decls"] + @semiColon.OnError(ErrorImplicitSemiColon))
				> Ast<VariableStatement>().AddToCollectionProperty(v => v.Declarations, AstChildrenFrom("decls"));
			// Gives a plain "Declarations" list node whose children are the first declaration
			// followed by the rest. For "var a, b = 1;" the list is [a, b=1], and
			// variableStatement copies its children into Declarations.
			variableDeclarationList.Production =
				(variableDeclaration["first"] + ((@comma + variableDeclaration["d"]) > AstFrom("d")).ZeroOrMore().SetLabel("rest"))
				> Ast("Declarations", AstFrom("first"), AstChildrenFrom("rest"));
			// In the for header the declarations are built directly into a
			// VariableDeclarationExpression, and each initializer uses the NoIn grammar.
			variableDeclarationListNoIn.Production =
				(variableDeclarationNoIn["first"] + ((@comma + variableDeclarationNoIn["d"]) > AstFrom("d")).ZeroOrMore().SetLabel("rest"))
				> Ast<VariableDeclarationExpression>().AddToCollectionProperty(v => v.Declarations, AstFrom("first"), AstChildrenFrom("rest"));

			// variableDeclaration: identifier ('=' assignmentExpression)?
			variableDeclaration.Production =
				(simpleName["name"] + (@operatorAssignment + assignmentExpression["init"]).Optional())
				> Ast<VariableDeclaration>().SetProperty(v => v.Name, AstFrom("name")).SetProperty(v => v.Initializer, AstFrom("init"));
			// Without 'in' in the initializer, "for (var k = 0 in o)" stops the initializer after
			// 0, leaving 'in' for forStatementCore.
			variableDeclarationNoIn.Production =
				(simpleName["name"] + (@operatorAssignment + assignmentExpressionNoIn["init"]).Optional())
				> Ast<VariableDeclaration>().SetProperty(v => v.Name, AstFrom("name")).SetProperty(v => v.Initializer, AstFrom("init"));

			// emptyStatement: ';'
			emptyStatement.Production = @semiColon.ToTerm() > none;

			// expressionStatement: expression ';'
			expressionStatement.Production =
				(this.expression["e"] + @semiColon.OnError(ErrorImplicitSemiColon))
				> Ast<ExpressionStatement>().SetProperty(e => e.Expression, AstFrom("e"));

			// ifStatement: 'if' '(' expression ')' statement ('else' statement)?
			ifStatement.Production =
				(@keywordIf + @openParenthesis + this.expression["cond"] + @closeParenthesis + statement["true"] + (@keywordElse + statement["false"]).Optional())
				> Ast<IfStatement>()
					.SetProperty(i => i.ConditionExpression, AstFrom("cond"))
					.SetProperty(i => i.TrueStatement, AstFrom("true"))
					.SetProperty(i => i.FalseStatement, AstFrom("false"));

			// doStatement: 'do' statement 'while' '(' expression ')' ';'
			doStatement.Production =
				(@keywordDo + statement["body"] + @keywordWhile + @openParenthesis + this.expression["cond"] + @closeParenthesis + @semiColon.OnError(ErrorImplicitSemiColon))
				> Ast<DoStatement>().SetProperty(d => d.ChildStatement, AstFrom("body")).SetProperty(d => d.ConditionExpression, AstFrom("cond"));

			// whileStatement: 'while' '(' expression ')' statement
			whileStatement.Production =
				(@keywordWhile + @openParenthesis + this.expression["cond"] + @closeParenthesis + statement["body"])
				> Ast<WhileStatement>().SetProperty(w => w.ConditionExpression, AstFrom("cond")).SetProperty(w => w.ChildStatement, AstFrom("body"));

			// forStatement: 'for' '(' forStatementInitializer
			forStatement.Production =
				(@keywordFor + @openParenthesis + forStatementInitializer["stmt"]).OnComplete(this.ValidateForStatement)
				> new ForStatementTreeConstructionNode(AstFrom("stmt"));

			// forStatementInitializer: 'var' variableDeclarationListNoIn forStatementCore | expressionNoIn forStatementCore | forStatementCore
			forStatementInitializer.Production =
				((@keywordVar + variableDeclarationListNoIn["init"] + forStatementCore["core"]) > new ForStatementWithVariableDeclarationInitializerTreeConstructionNode())
				| ((expressionNoIn["init"] + forStatementCore["core"]) > new ForStatementWithExpressionInitializerTreeConstructionNode())
				| (forStatementCore["core"] > AstFrom("core"));

			// forStatementCore: ';' expression? ';' expression? ')' statement | 'in' expression ')' statement
			forStatementCore.Production =
				((@semiColon + this.expression["cond"].Optional() + @semiColon + this.expression["iter"].Optional() + @closeParenthesis + statement["body"])
					> Ast<ForStatement>()
						.SetProperty(f => f.ConditionExpression, AstFrom("cond"))
						.SetProperty(f => f.IteratorExpression, AstFrom("iter"))
						.SetProperty(f => f.ChildStatement, AstFrom("body")))
				| ((@keywordIn + this.expression["enum"] + @closeParenthesis + statement["body"])
					> Ast<ForEachStatement>()
						.SetProperty(f => f.EnumerableExpression, AstFrom("enum"))
						.SetProperty(f => f.ChildStatement, AstFrom("body")));

			// continueStatement: 'continue' identifier? ';'
			continueStatement.Production =
				(@keywordContinue + labelOnSameLine["label"].Optional() + @semiColon.OnError(ErrorImplicitSemiColon))
				> Ast<ContinueStatement>().SetProperty(c => c.Label, AstFrom("label"));

			// breakStatement: 'break' identifier? ';'
			breakStatement.Production =
				(@keywordBreak + labelOnSameLine["label"].Optional() + @semiColon.OnError(ErrorImplicitSemiColon))
				> Ast<BreakStatement>().SetProperty(b => b.Label, AstFrom("label"));
			// Passes the SimpleName through unchanged; whether a name counts as a label is left to
			// the callback set on labelOnSameLine.
			labelOnSameLine.Production = simpleName["name"] > AstFrom("name");

			// returnStatement: 'return' expression? ';'
			returnStatement.Production =
				(@keywordReturn + expressionOnSameLine["e"].Optional() + @semiColon.OnError(ErrorImplicitSemiColon))
				> Ast<ReturnStatement>().SetProperty(r => r.Expression, AstFrom("e"));
			// Passes the expression through unchanged; whether an operand is taken is left to the
			// callback set on expressionOnSameLine.
			expressionOnSameLine.Production = this.expression["e"] > AstFrom("e");

			// withStatement: 'with' '(' expression ')' statement
			withStatement.Production =
				(@keywordWith + @openParenthesis + this.expression["e"] + @closeParenthesis + statement["body"])
				> Ast<WithStatement>().SetProperty(w => w.Expression, AstFrom("e")).SetProperty(w => w.ChildStatement, AstFrom("body"));

			// switchStatement: 'switch' '(' expression ')' '{' switchSection* '}'
			switchStatement.Production =
				(@keywordSwitch + @openParenthesis + this.expression["e"] + @closeParenthesis + @openCurlyBrace + switchSection.ZeroOrMore().SetLabel("sections") + @closeCurlyBrace.OnErrorContinue())
				> Ast<SwitchStatement>().SetProperty(s => s.Expression, AstFrom("e")).AddToCollectionProperty(s => s.Sections, AstChildrenFrom("sections"));

			// switchSection: switchLabel+ statement*
			switchSection.Production =
				(switchLabel.OneOrMore().SetLabel("labels") + statement.OnError(this.ErrorBlock).ZeroOrMore().SetLabel("stmts"))
				> Ast<SwitchSection>().AddToCollectionProperty(s => s.Labels, AstChildrenFrom("labels")).AddToCollectionProperty(s => s.Statements, AstChildrenFrom("stmts"));

			// switchLabel: 'case' expression ':' | 'default' ':'
			switchLabel.Production =
				((@keywordCase + this.expression["e"] + @colon) > AstFrom("e"))
				| ((@keywordDefault + @colon) > none);

			// labeledStatement: identifier ':' statement
			labeledStatement.Production =
				(simpleName["label"] + @colon + statement["s"])
				> Ast<LabeledStatement>().SetProperty(l => l.Label, AstFrom("label")).SetProperty(l => l.ChildStatement, AstFrom("s"));

			// throwStatement: 'throw' expression ';'
			throwStatement.Production =
				(@keywordThrow + expressionOnSameLine["e"] + @semiColon.OnError(ErrorImplicitSemiColon))
				> Ast<ThrowStatement>().SetProperty(t => t.Expression, AstFrom("e"));

			// tryStatement: 'try' block catchClause? finallyClause?
			tryStatement.Production =
				(@keywordTry + block["try"] + catchClause["catch"].Optional() + finallyClause["finally"].Optional())
				> Ast<TryStatement>()
					.SetProperty(t => t.TryBlock, AstFrom("try"))
					.AddToCollectionProperty(t => t.CatchClauses, AstFrom("catch"))
					.SetProperty(t => t.FinallyBlock, AstFrom("finally"));
			// The caught name is wrapped in a VariableDeclaration with no initializer, which
			// becomes the clause's VariableDeclaration; the block becomes CatchBlock.
			catchClause.Production =
				(@keywordCatch + @openParenthesis + simpleName["name"] + @closeParenthesis + block["b"])
				> Ast<CatchClause>()
					.SetProperty(c => c.VariableDeclaration, Ast<VariableDeclaration>().SetProperty(v => v.Name, AstFrom("name")))
					.SetProperty(c => c.CatchBlock, AstFrom("b"));
			// Yields the block node itself, which tryStatement stores as FinallyBlock; the
			// 'finally' keyword adds no node.
			finallyClause.Production = (@keywordFinally + block["b"]) > AstFrom("b");

			// debuggerStatement: 'debugger' ';'
			debuggerStatement.Production =
				(@keywordDebugger + @semiColon.OnError(ErrorImplicitSemiColon))
				> Ast<DebuggerStatement>();

			#endregion

			#region Expressions

			// expression: assignmentExpression (',' assignmentExpression)*
			this.expression.Production =
				(assignmentExpression["first"] + expressionContinuation.ZeroOrMore().SetLabel("rest"))
				> AstConditional<SequenceExpression>(AstFrom("first"), AstChildrenFrom("rest"))
					.AddToCollectionProperty(s => s.ChildExpressions, AstFrom("first"), AstChildrenFrom("rest"));
			// Each ", expr" continuation yields only its expression, so "a, b, c" gives first a
			// and rest [b, c] as the ChildExpressions of the sequence.
			expressionContinuation.Production = (@comma + assignmentExpression["e"]) > AstFrom("e");
			// For "for (x in o)", expressionNoIn parses only x, because relationalExpressionNoIn
			// has no 'in' operator; the general expression would read "x in o" as a single
			// relational expression and leave no 'in' for the for-in form.
			expressionNoIn.Production =
				(assignmentExpressionNoIn["first"] + expressionContinuationNoIn.ZeroOrMore().SetLabel("rest"))
				> AstConditional<SequenceExpression>(AstFrom("first"), AstChildrenFrom("rest"))
					.AddToCollectionProperty(s => s.ChildExpressions, AstFrom("first"), AstChildrenFrom("rest"));
			// Same as expressionContinuation, but each item uses the NoIn grammar.
			expressionContinuationNoIn.Production = (@comma + assignmentExpressionNoIn["e"]) > AstFrom("e");

			// assignmentExpression: conditionalExpression (assignmentOperator assignmentExpression)?
			assignmentExpression.Production =
				(conditionalExpression["leftexp"] + (assignmentOperator["op"].OnSuccess(this.ValidateAssignmentExpression) + assignmentExpression["right"]).Optional())
				> AstConditional<AssignmentExpression>(AstFrom("leftexp"), AstFrom("right"))
					.SetProperty(a => a.LeftExpression, AstFrom("leftexp"))
					.SetProperty(a => a.Operator, AstFrom("op"))
					.SetProperty(a => a.RightExpression, AstFrom("right"));
			// The right side recurses into the same non-terminal, so "a = b = c" nests as a = (b =
			// c). ValidateAssignmentExpression runs once an assignment operator has matched.
			assignmentExpressionNoIn.Production =
				(conditionalExpressionNoIn["leftexp"] + (assignmentOperator["op"].OnSuccess(this.ValidateAssignmentExpression) + assignmentExpressionNoIn["right"]).Optional())
				> AstConditional<AssignmentExpression>(AstFrom("leftexp"), AstFrom("right"))
					.SetProperty(a => a.LeftExpression, AstFrom("leftexp"))
					.SetProperty(a => a.Operator, AstFrom("op"))
					.SetProperty(a => a.RightExpression, AstFrom("right"));

			// A plain '=' has no operator kind; a compound assignment names its operation
			assignmentOperator.Production =
				(@operatorAssignment > Ast("None"))
				| (@operatorAdditionAssignment > Ast("Addition"))
				| (@operatorSubtractionAssignment > Ast("Subtraction"))
				| (@operatorMultiplicationAssignment > Ast("Multiplication"))
				| (@operatorDivisionAssignment > Ast("Division"))
				| (@operatorModulusAssignment > Ast("Modulus"))
				| (@operatorLeftShiftAssignment > Ast("LeftShift"))
				| (@operatorRightShiftAssignment > Ast("RightShift"))
				| (@operatorZeroFillRightShiftAssignment > Ast("ZeroFillRightShift"))
				| (@operatorBitwiseAndAssignment > Ast("BitwiseAnd"))
				| (@operatorBitwiseOrAssignment > Ast("BitwiseOr"))
				| (@operatorExclusiveOrAssignment > Ast("ExclusiveOr"));

			// Binary operator levels, loosest first; the "NoIn" levels leave out 'in' for the initializer of a for statement
			var multiplicativeExpression = new NonTerminal("MultiplicativeExpression");
			// The levels are declared here, next to the code that builds them, rather than with
			// the other non-terminals.
			var additiveExpression = new NonTerminal("AdditiveExpression");
			var shiftExpression = new NonTerminal("ShiftExpression");
			var relationalExpression = new NonTerminal("RelationalExpression");
			var relationalExpressionNoIn = new NonTerminal("RelationalExpressionNoIn");
			var equalityExpression = new NonTerminal("EqualityExpression");
			var equalityExpressionNoIn = new NonTerminal("EqualityExpressionNoIn");
			var bitwiseAndExpression = new NonTerminal("BitwiseAndExpression");
			var bitwiseAndExpressionNoIn = new NonTerminal("BitwiseAndExpressionNoIn");
			var exclusiveOrExpression = new NonTerminal("ExclusiveOrExpression");
			var exclusiveOrExpressionNoIn = new NonTerminal("ExclusiveOrExpressionNoIn");
			var bitwiseOrExpression = new NonTerminal("BitwiseOrExpression");
			var bitwiseOrExpressionNoIn = new NonTerminal("BitwiseOrExpressionNoIn");
			var conditionalAndExpression = new NonTerminal("ConditionalAndExpression");
			var conditionalAndExpressionNoIn = new NonTerminal("ConditionalAndExpressionNoIn");
			var conditionalOrExpression = new NonTerminal("ConditionalOrExpression");
			// Every level except the three tightest has a NoIn twin.
			var conditionalOrExpressionNoIn = new NonTerminal("ConditionalOrExpressionNoIn");

			// Each operator alternative yields the operator kind name that becomes
			// BinaryOperatorExpression.Operator; "/" yields "Division".
			EbnfProduction multiplicativeOperators = (@operatorMultiplication > Ast("Multiplication")) | (@operatorDivision > Ast("Division")) | (@operatorModulus > Ast("Modulus"));
			EbnfProduction additiveOperators = (@operatorAddition > Ast("Addition")) | (@operatorSubtraction > Ast("Subtraction"));
			EbnfProduction shiftOperators = (@operatorLeftShift > Ast("LeftShift")) | (@operatorRightShift > Ast("RightShift")) | (@operatorZeroFillRightShift > Ast("ZeroFillRightShift"));
			// A factory rather than a single value, because the relational operators are needed
			// twice, inside relationalOperators and for relationalExpressionNoIn; each call builds
			// a new production, so neither use shares an instance.
			Func<EbnfProduction> relationalOperatorsNoIn = () =>
				(@operatorLessThan > Ast("LessThan")) | (@operatorGreaterThan > Ast("GreaterThan")) | (@operatorLessThanOrEqual > Ast("LessThanOrEqual"))
				| (@operatorGreaterThanOrEqual > Ast("GreaterThanOrEqual")) | (@keywordInstanceOf > Ast("InstanceOf"));
			// The full relational set is the NoIn set plus 'in', which yields the kind "In".
			EbnfProduction relationalOperators = relationalOperatorsNoIn() | (@keywordIn > Ast("In"));
			// Also a factory, called once for equalityExpression and once for
			// equalityExpressionNoIn.
			Func<EbnfProduction> equalityOperators = () =>
				(@operatorEquality > Ast("ValueEquality")) | (@operatorInequality > Ast("ValueInequality"))
				| (@operatorStrictEquality > Ast("StrictValueEquality")) | (@operatorStrictInequality > Ast("StrictValueInequality"));

			// Each level's operand is the next tighter level: unary, multiplicative, additive,
			// shift, relational, equality, &, ^, |, && and ||. In "a + b * c" the additive level
			// reads a, then '+', then recurses, and its multiplicative operand reads "b * c"
			// whole, so '*' binds tighter.
			multiplicativeExpression.Production = this.BinaryLevel(unaryExpression, multiplicativeExpression, multiplicativeOperators, AreMultiplicativeOperators);
			additiveExpression.Production = this.BinaryLevel(multiplicativeExpression, additiveExpression, additiveOperators, AreAdditiveOperators);
			shiftExpression.Production = this.BinaryLevel(additiveExpression, shiftExpression, shiftOperators, AreShiftOperators);
			relationalExpression.Production = this.BinaryLevel(shiftExpression, relationalExpression, relationalOperators, AreRelationalOperators);
			// The NoIn chain starts here, on the shared shiftExpression, because 'in' is only a
			// relational operator; shift and the tighter levels need no NoIn form.
			relationalExpressionNoIn.Production = this.BinaryLevel(shiftExpression, relationalExpressionNoIn, relationalOperatorsNoIn(), AreRelationalOperatorsNoIn);
			equalityExpression.Production = this.BinaryLevel(relationalExpression, equalityExpression, equalityOperators(), AreEqualityOperators);
			equalityExpressionNoIn.Production = this.BinaryLevel(relationalExpressionNoIn, equalityExpressionNoIn, equalityOperators(), AreEqualityOperatorsNoIn);
			// Single-operator levels build their production inline; a new one is built per call,
			// so the plain and NoIn levels each get their own.
			bitwiseAndExpression.Production = this.BinaryLevel(equalityExpression, bitwiseAndExpression, @operatorBitwiseAnd > Ast("BitwiseAnd"), AreBitwiseAndOperators);
			bitwiseAndExpressionNoIn.Production = this.BinaryLevel(equalityExpressionNoIn, bitwiseAndExpressionNoIn, @operatorBitwiseAnd > Ast("BitwiseAnd"), AreBitwiseAndOperatorsNoIn);
			exclusiveOrExpression.Production = this.BinaryLevel(bitwiseAndExpression, exclusiveOrExpression, @operatorExclusiveOr > Ast("ExclusiveOr"), AreExclusiveOrOperators);
			exclusiveOrExpressionNoIn.Production = this.BinaryLevel(bitwiseAndExpressionNoIn, exclusiveOrExpressionNoIn, @operatorExclusiveOr > Ast("ExclusiveOr"), AreExclusiveOrOperatorsNoIn);
			bitwiseOrExpression.Production = this.BinaryLevel(exclusiveOrExpression, bitwiseOrExpression, @operatorBitwiseOr > Ast("BitwiseOr"), AreBitwiseOrOperators);
			bitwiseOrExpressionNoIn.Production = this.BinaryLevel(exclusiveOrExpressionNoIn, bitwiseOrExpressionNoIn, @operatorBitwiseOr > Ast("BitwiseOr"), AreBitwiseOrOperatorsNoIn);
			conditionalAndExpression.Production = this.BinaryLevel(bitwiseOrExpression, conditionalAndExpression, @operatorConditionalAnd > Ast("ConditionalAnd"), AreConditionalAndOperators);
			conditionalAndExpressionNoIn.Production = this.BinaryLevel(bitwiseOrExpressionNoIn, conditionalAndExpressionNoIn, @operatorConditionalAnd > Ast("ConditionalAnd"), AreConditionalAndOperatorsNoIn);
			// conditionalOrExpression is the loosest binary level and is the condition operand of
			// conditionalExpression.
			conditionalOrExpression.Production = this.BinaryLevel(conditionalAndExpression, conditionalOrExpression, @operatorConditionalOr > Ast("ConditionalOr"), AreConditionalOrOperators);
			conditionalOrExpressionNoIn.Production = this.BinaryLevel(conditionalAndExpressionNoIn, conditionalOrExpressionNoIn, @operatorConditionalOr > Ast("ConditionalOr"), AreConditionalOrOperatorsNoIn);

			// conditionalExpression: conditionalOrExpression ('?' assignmentExpression ':' assignmentExpression)?
			conditionalExpression.Production =
				(conditionalOrExpression["cond"] + (@questionMark + assignmentExpression["true"] + @colon + assignmentExpression["false"]).Optional())
				> AstConditional<ConditionalExpression>(AstFrom("cond"), AstFrom("true"))
					.SetProperty(c => c.ConditionExpression, AstFrom("cond"))
					.SetProperty(c => c.TrueExpression, AstFrom("true"))
					.SetProperty(c => c.FalseExpression, AstFrom("false"));
			// The true branch uses the full assignmentExpression because it is enclosed by '?' and
			// ':'; only the false branch can reach into the for header, so only it uses the NoIn
			// form.
			conditionalExpressionNoIn.Production =
				(conditionalOrExpressionNoIn["cond"] + (@questionMark + assignmentExpression["true"] + @colon + assignmentExpressionNoIn["false"]).Optional())
				> AstConditional<ConditionalExpression>(AstFrom("cond"), AstFrom("true"))
					.SetProperty(c => c.ConditionExpression, AstFrom("cond"))
					.SetProperty(c => c.TrueExpression, AstFrom("true"))
					.SetProperty(c => c.FalseExpression, AstFrom("false"));

			// unaryExpression: unaryOperator unaryExpression | postfixExpression
			unaryExpression.Production =
				((unaryOperator["op"] + unaryExpression["e"])
					> Ast<UnaryOperatorExpression>().SetProperty(u => u.Operator, AstFrom("op")).SetProperty(u => u.ChildExpression, AstFrom("e")))
				| (postfixExpression["e"] > AstFrom("e"));
			// Prefix '++' and '--' yield PreIncrement and PreDecrement, which keeps them apart
			// from the PostIncrement and PostDecrement made by postfixOperator; '+' and '-' reuse
			// the Addition and Subtraction names.
			unaryOperator.Production =
				(@keywordDelete > Ast("Delete"))
				| (@keywordVoid > Ast("Void"))
				| (@keywordTypeOf > Ast("TypeOf"))
				| (@operatorIncrement > Ast("PreIncrement"))
				| (@operatorDecrement > Ast("PreDecrement"))
				| (@operatorAddition > Ast("Addition"))
				| (@operatorSubtraction > Ast("Subtraction"))
				| (@operatorOnesComplement > Ast("OnesComplement"))
				| (@operatorNegation > Ast("Negation"));

			// postfixExpression: leftHandSideExpression ('++' | '--')?, the operator on the same line
			postfixExpression.Production =
				(leftHandSideExpression["e"] + postfixOperator["op"].Optional())
				> AstConditional<UnaryOperatorExpression>(AstFrom("e"), AstFrom("op"))
					.SetProperty(u => u.ChildExpression, AstFrom("e"))
					.SetProperty(u => u.Operator, AstFrom("op"));
			// Yields the postfix operator kinds; postfixOperator's callback decides whether a '++'
			// or '--' after the expression is taken at all.
			postfixOperator.Production =
				(@operatorIncrement > Ast("PostIncrement"))
				| (@operatorDecrement > Ast("PostDecrement"));

			// leftHandSideExpression: memberTarget (memberTrailer | indexTrailer | callTrailer)*
			leftHandSideExpression.Production =
				(memberTarget["target"] + ((memberTrailer["t"] > AstFrom("t")) | (indexTrailer["t"] > AstFrom("t")) | (callTrailer["t"] > AstFrom("t"))).ZeroOrMore().SetLabel("trailers"))
				> new MemberChainTreeConstructionNode();
			// newExpression is tried first and functionExpression before primaryExpression;
			// primaryExpression has no alternative starting with 'new' or 'function'.
			memberTarget.Production =
				(newExpression["e"] > AstFrom("e"))
				| (functionExpression["e"] > AstFrom("e"))
				| (primaryExpression["e"] > AstFrom("e"));

			// newExpression: 'new' newTarget arguments?
			newExpression.Production =
				(@keywordNew + newTarget["type"] + arguments["args"].Optional())
				> Ast<ObjectCreationExpression>().SetProperty(o => o.Type, AstFrom("type")).AddToCollectionProperty(o => o.Arguments, AstChildrenFrom("args"));
			// Leaves out call trailers, so in "new a.b(c)" newTarget takes only a.b and the "(c)"
			// becomes the Arguments of the ObjectCreationExpression, not a call of a.b.
			newTarget.Production =
				(memberTarget["target"] + ((memberTrailer["t"] > AstFrom("t")) | (indexTrailer["t"] > AstFrom("t"))).ZeroOrMore().SetLabel("trailers"))
				> new MemberChainTreeConstructionNode();

			// Creates a MemberAccess with only a Name; its TargetExpression is set later by
			// MemberChainTreeConstructionNode.
			memberTrailer.Production =
				(@dot + simpleName["name"])
				> Ast<MemberAccess>().SetProperty(m => m.Name, AstFrom("name"));
			// Indexing reuses MemberAccess, with the index expression as Name, so a[i] and a.i
			// differ only in the Name node.
			indexTrailer.Production =
				(@openSquareBrace + this.expression["e"] + @closeSquareBrace)
				> Ast<MemberAccess>().SetProperty(m => m.Name, AstFrom("e"));
			// Creates an InvocationExpression with only its arguments; the invoked expression is
			// set later as its TargetExpression by MemberChainTreeConstructionNode.
			callTrailer.Production =
				arguments["args"]
				> Ast<InvocationExpression>().AddToCollectionProperty(i => i.Arguments, AstChildrenFrom("args"));

			// arguments: '(' (argument (',' argument)*)? ')'
			arguments.Production =
				(@openParenthesis + (argument["first"] + ((@comma + argument["a"]) > AstFrom("a")).ZeroOrMore().SetLabel("rest")).Optional() + @closeParenthesis)
				> Ast("Arguments", AstFrom("first"), AstChildrenFrom("rest"));
			// Each argument is one assignment expression, not a full expression, so the comma in
			// "f(a, b)" separates arguments instead of forming a sequence.
			argument.Production =
				assignmentExpression["e"] > Ast<Argument>().SetProperty(a => a.Expression, AstFrom("e"));

			// primaryExpression: 'this' | identifier | literal | arrayLiteral | objectLiteral | '(' expression ')'
			primaryExpression.Production =
				(@keywordThis > Ast<InstanceExpression>())
				| (simpleName["e"] > AstFrom("e"))
				| (literalExpression["e"] > AstFrom("e"))
				| (arrayLiteral["e"] > AstFrom("e"))
				| (objectLiteral["e"] > AstFrom("e"))
				| ((@openParenthesis + this.expression["e"] + @closeParenthesis) > Ast<ParenthesizedExpression>().SetProperty(p => p.ChildExpression, AstFrom("e")));

			// Every literal stores its token text in StringValue and its category in Kind; true
			// and false share the Boolean kind and differ only by StringValue.
			literalExpression.Production =
				(@keywordNull["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.Null).SetProperty(l => l.StringValue, AstFrom("v")))
				| (@keywordTrue["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.Boolean).SetProperty(l => l.StringValue, AstFrom("v")))
				| (@keywordFalse["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.Boolean).SetProperty(l => l.StringValue, AstFrom("v")))
				| (@literalDecimalInteger["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.DecimalInteger).SetProperty(l => l.StringValue, AstFrom("v")))
				| (@literalHexadecimalInteger["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.HexadecimalInteger).SetProperty(l => l.StringValue, AstFrom("v")))
				| (@literalReal["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.Real).SetProperty(l => l.StringValue, AstFrom("v")))
				| (@literalSingleQuoteString["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.SingleQuoteString).SetProperty(l => l.StringValue, AstFrom("v")))
				| (@literalDoubleQuoteString["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.DoubleQuoteString).SetProperty(l => l.StringValue, AstFrom("v")))
				| (@literalRegularExpression["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.RegularExpression).SetProperty(l => l.StringValue, AstFrom("v")));

			// arrayLiteral: '[' (assignmentExpression (',' assignmentExpression)*)? ','? ']'
			arrayLiteral.Production =
				(@openSquareBrace + (assignmentExpression["first"] + arrayElementContinuation.ZeroOrMore().SetLabel("rest")).Optional() + (@comma.ToTerm() > none).Optional() + @closeSquareBrace.OnErrorContinue())
				> Ast<ArrayInitializerExpression>().AddToCollectionProperty(a => a.Initializers, AstFrom("first"), AstChildrenFrom("rest"));
			// Each continuation yields only the element, so the commas leave no nodes of their
			// own.
			arrayElementContinuation.Production = (@comma + assignmentExpression["e"]) > AstFrom("e");

			// objectLiteral: '{' (propertyAssignment (',' propertyAssignment)*)? ','? '}'
			objectLiteral.Production =
				(@openCurlyBrace + (propertyAssignment["first"] + propertyAssignmentContinuation.ZeroOrMore().SetLabel("rest")).Optional() + (@comma.ToTerm() > none).Optional() + @closeCurlyBrace.OnErrorContinue())
				> Ast<ObjectInitializerExpression>().AddToCollectionProperty(o => o.Members, AstFrom("first"), AstChildrenFrom("rest"));
			// Each continuation yields only the property, so the commas leave no nodes of their
			// own.
			propertyAssignmentContinuation.Production = (@comma + propertyAssignment["p"]) > AstFrom("p");

			// propertyAssignment: 'get' propertyName '(' ')' functionBody | 'set' propertyName '(' parameter ')' functionBody | propertyName ':' assignmentExpression
			propertyAssignment.Production =
				(propertyGetter["p"] > AstFrom("p"))
				| (propertySetter["p"] > AstFrom("p"))
				| ((propertyName["name"] + @colon + assignmentExpression["v"])
					> Ast<PropertyDeclaration>().SetProperty(p => p.Name, AstFrom("name")).SetProperty(p => p.Initializer, AstFrom("v")));
			// The leading identifier has no label, so no node records it; the result is a
			// PropertyDeclaration with a Name and a Body and no parameters.
			propertyGetter.Production =
				(@identifier + propertyName["name"] + @openParenthesis + @closeParenthesis + functionBody["body"])
				> Ast<PropertyDeclaration>().SetProperty(p => p.Name, AstFrom("name")).SetProperty(p => p.Body, AstFrom("body"));
			// A setter takes exactly one parameter, which is added to Parameters next to the Name
			// and Body.
			propertySetter.Production =
				(@identifier + propertyName["name"] + @openParenthesis + parameter["param"] + @closeParenthesis + functionBody["body"])
				> Ast<PropertyDeclaration>().SetProperty(p => p.Name, AstFrom("name")).AddToCollectionProperty(p => p.Parameters, AstFrom("param")).SetProperty(p => p.Body, AstFrom("body"));
			// A property name is an identifier, a string, or a numeric literal, each built the
			// same way as in literalExpression.
			propertyName.Production =
				(simpleName["n"] > AstFrom("n"))
				| (@literalDoubleQuoteString["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.DoubleQuoteString).SetProperty(l => l.StringValue, AstFrom("v")))
				| (@literalSingleQuoteString["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.SingleQuoteString).SetProperty(l => l.StringValue, AstFrom("v")))
				| (@literalDecimalInteger["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.DecimalInteger).SetProperty(l => l.StringValue, AstFrom("v")))
				| (@literalHexadecimalInteger["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.HexadecimalInteger).SetProperty(l => l.StringValue, AstFrom("v")))
				| (@literalReal["v"] > Ast<LiteralExpression>().SetProperty(l => l.Kind, LiteralExpressionKind.Real).SetProperty(l => l.StringValue, AstFrom("v")));

			#endregion

			// Root
			switch (options.RootNonTerminal) {
				// The root decides what a parse accepts: a list of statements that ends up as a
				// BlockStatement, a single statement, or a single expression.
				case JavaScriptGrammarRootNonTerminal.StatementList:
					this.Root = statementList;
					break;
				case JavaScriptGrammarRootNonTerminal.Statement:
					this.Root = statement;
					break;
				case JavaScriptGrammarRootNonTerminal.Expression:
					this.Root = this.expression;
					break;
				// Any other value of RootNonTerminal falls back to the full compilation unit.
				default:
					this.Root = compilationUnit;
					break;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns the production of one binary operator precedence level: the operand, then optionally
		/// an operator and the rest of the level; the right-nested result is rotated to left associativity.
		/// </summary>
		private EbnfProduction BinaryLevel(NonTerminal operand, NonTerminal self, EbnfProduction operatorProduction, Func<BinaryOperatorExpression, BinaryOperatorExpression, bool> isSameLevel) {
			// A new operator non-terminal is made for each level, keyed from the level's key;
			// "AdditiveExpression" gives "AdditiveExpressionOperator".
			var operatorNonTerminal = new NonTerminal(self.Key + "Operator");
			// The operator production passed in is owned by this new non-terminal alone; every
			// caller passes a separately built production.
			operatorNonTerminal.Production = operatorProduction;
			// An operand followed optionally by an operator and the same level again; this right
			// recursion would nest "a - b - c" as a - (b - c), so AstLeftAssociativity uses the
			// isSameLevel predicate and the Left/RightExpression accessors to rotate it into (a -
			// b) - c.
			return
				(operand["left"] + (operatorNonTerminal["op"] + self["right"]).Optional())
				> AstLeftAssociativity<Expression, BinaryOperatorExpression>(
					AstConditional<BinaryOperatorExpression>(AstFrom("left"), AstFrom("right"))
						.SetProperty(b => b.LeftExpression, AstFrom("left"))
						.SetProperty(b => b.Operator, AstFrom("op"))
						.SetProperty(b => b.RightExpression, AstFrom("right")),
					b => b.LeftExpression, b => b.RightExpression, isSameLevel);
		}

		#endregion

		#region Tree construction

		/// <summary>
		/// Builds a member access, index or call chain: each trailer (a <see cref="MemberAccess"/> or
		/// <see cref="InvocationExpression"/> without target) takes the expression built so far as its target.
		/// </summary>
		private class MemberChainTreeConstructionNode : TreeConstructionNodeBase {

			/// <summary>
			/// Creates the chain's node from the "target" and "trailers" matches.
			/// </summary>
			/// <param name="matches">The matches collected by label during parsing.</param>
			/// <returns>The outermost expression of the chain.</returns>
			public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
				// A missing match collection gives no node.
				if (matches == null)
					return null;

				// "target" is the label set on memberTarget in both leftHandSideExpression and
				// newTarget.
				IAstNodeMatch targetMatch = matches.FirstOrDefault(m => m.Label == "target");
				// If the head is missing or is not an Expression, no chain is built and null is
				// returned.
				Expression result = (targetMatch != null ? targetMatch.Node as Expression : null);
				if (result == null)
					return null;

				// "trailers" labels the repeated trailer alternatives; when none matched, the
				// checks below leave result as the head.
				IAstNodeMatch trailersMatch = matches.FirstOrDefault(m => m.Label == "trailers");
				if ((trailersMatch != null) && (trailersMatch.Node != null) && trailersMatch.Node.HasChildren) {
					// Trailers are taken in source order. For "a.b(c)[d]": the result starts as a;
					// .b gets target a; the call (c) gets target a.b; [d] gets target a.b(c), and
					// that last node is the result.
					foreach (IAstNode trailer in trailersMatch.Node.Children) {
						MemberAccess memberAccess = trailer as MemberAccess;
						InvocationExpression invocation = trailer as InvocationExpression;
						// A trailer that is neither a MemberAccess nor an InvocationExpression is
						// skipped, leaving the result unchanged.
						if (memberAccess != null)
							memberAccess.TargetExpression = result;
						else if (invocation != null)
							invocation.TargetExpression = result;
						else
							continue;
						((Expression)trailer).StartOffset = result.StartOffset;
						// Before this point the trailer's start offset was moved back to the
						// chain's start, so for "a.b" the MemberAccess spans from a, not from the
						// dot; the trailer then becomes the target of the next one.
						result = (Expression)trailer;
					}
				}
				// With no trailers this is the head expression itself.
				return result;
			}
		}

		#endregion
	}
}
