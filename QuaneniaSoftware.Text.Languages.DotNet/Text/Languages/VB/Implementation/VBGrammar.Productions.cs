/*
 * Builds a VB grammar for an LL parser and sets its root from the options: an expression, or a
 * whole compilation unit. The constructor first creates every non-terminal, then assigns each
 * production. Doing it in that order lets productions refer to one another in cycles before all of
 * them are defined. Each production ends in a Build node whose delegate receives the labeled
 * matches and assembles a node of the .NET syntax tree, with lists passed upward as value-less
 * DefaultAstNode wrappers that Descendants looks through. Terminals and token alternations are
 * cached in two dictionaries, so each token id, and each ordered list of ids, maps to one shared
 * grammar object. Offsets come from the builders or from CreateNode, which gives any node left
 * without a start the matched range, ending before trailing terminators labeled "end".
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
using NonTerminal = QuaneniaSoftware.Text.Parsing.LLParser.Implementation.NonTerminal;

namespace QuaneniaSoftware.Text.Languages.VB.Implementation {

	// The productions of the VB grammar. They build the nodes of the .NET syntax tree; each production's node is put
	// together in code by a small tree construction node (see Build).
	public partial class VBGrammar {

		/// <summary>
		/// Caches each token alternation under a key built from its ids in the given order, so a
		/// repeated list such as Sub/Function returns the same NonTerminal. The same ids in another
		/// order make a different key and a second NonTerminal.
		/// </summary>
		private Dictionary<string, NonTerminal> alternations = new Dictionary<string, NonTerminal>();
		/// <summary>
		/// Caches one Terminal per token id. T fills it on first use, so every production that
		/// names a token shares that terminal and its quoted error alias.
		/// </summary>
		private Dictionary<int, Terminal> terminals = new Dictionary<int, Terminal>();

		/// <summary>
		/// Initializes a new instance of <see cref="VBGrammar"/> with the specified options.
		/// </summary>
		/// <param name="options">The <see cref="IVBGrammarOptions"/> the grammar is built with.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		public VBGrammar(IVBGrammarOptions options) : base("VB") {
			// The options are read only at the end, to choose the root, but they are checked
			// before any grammar object is built.
			if (options == null)
				throw new ArgumentNullException("options");

			#region Non-terminals

			// All non-terminals exist before any production is assigned. Productions refer to each
			// other in cycles (an expression holds argument lists that hold expressions), and each
			// reference needs its object to exist already.
			var compilationUnit = new NonTerminal("CompilationUnit");
			var statementTerminator = new NonTerminal("StatementTerminator");
			var optionStatement = new NonTerminal("OptionStatement");
			var importsStatements = new NonTerminal("ImportsStatements");
			var importsStatement = new NonTerminal("ImportsStatement");
			var importsClause = new NonTerminal("ImportsClause");
			// Gated by CanMatchImportsAlias, so the optional alias is tried only when '=' follows
			// the name.
			var importsAlias = new NonTerminal("ImportsAlias") { CanMatchCallback = this.CanMatchImportsAlias };
			var namespaceDeclaration = new NonTerminal("NamespaceDeclaration");
			var namespaceMemberDeclaration = new NonTerminal("NamespaceMemberDeclaration");
			var typeDeclaration = new NonTerminal("TypeDeclaration");
			var typeDeclarationCore = new NonTerminal("TypeDeclarationCore");
			var classMemberDeclaration = new NonTerminal("ClassMemberDeclaration");
			var memberDeclarationCore = new NonTerminal("MemberDeclarationCore");
			var modifier = new NonTerminal("Modifier");
			var methodDeclaration = new NonTerminal("MethodDeclaration");
			var fieldDeclaration = new NonTerminal("FieldDeclaration");
			var propertyDeclaration = new NonTerminal("PropertyDeclaration");
			// The accessor list is optional after a property's first line. Its callback decides
			// whether Get/Set blocks follow, which is what separates an auto-implemented property
			// from one that ends in End Property.
			var propertyAccessorDeclarations = new NonTerminal("PropertyAccessorDeclarations") { CanMatchCallback = this.CanMatchPropertyAccessorDeclaration };
			var propertyAccessorDeclaration = new NonTerminal("PropertyAccessorDeclaration");
			var accessorModifier = new NonTerminal("AccessorModifier");
			var enumMemberDeclaration = new NonTerminal("EnumMemberDeclaration");
			var eventDeclaration = new NonTerminal("EventDeclaration");
			var delegateDeclaration = new NonTerminal("DelegateDeclaration");
			var interfaceMemberDeclaration = new NonTerminal("InterfaceMemberDeclaration");
			var baseTypeStatement = new NonTerminal("BaseTypeStatement");
			// Gated by a look-ahead callback, because both file-level attribute statements and
			// attributes on the first type declaration begin with '<'.
			var attributeStatement = new NonTerminal("AttributeStatement") { CanMatchCallback = this.CanMatchAttributeStatement };
			var attributeSection = new NonTerminal("AttributeSection");
			var attributeTarget = new NonTerminal("AttributeTarget") { CanMatchCallback = this.CanMatchAttributeTargetSpecifier };
			var attribute = new NonTerminal("Attribute");
			var attributeArgument = new NonTerminal("AttributeArgument");
			// Named arguments 'name := value' begin with a name just as ordinary expressions can,
			// so the callback gates the optional name and a plain expression argument is not read
			// as one.
			var argumentName = new NonTerminal("ArgumentName") { CanMatchCallback = this.CanMatch_ColonEntry };
			var interfaceMemberDeclarationCore = new NonTerminal("InterfaceMemberDeclarationCore");
			var parameterList = new NonTerminal("ParameterList");
			var parameter = new NonTerminal("Parameter");
			var asClause = new NonTerminal("AsClause");
			var type = new NonTerminal("Type");
			var baseType = new NonTerminal("BaseType");
			var nativeType = new NonTerminal("NativeType");
			var qualifiedName = new NonTerminal("QualifiedName");
			var typeNameSegment = new NonTerminal("TypeNameSegment");
			// Both Of lists use CanMatchOfList, so '(' counts as the start of a type list only
			// when Of follows it; otherwise it stays an argument list or an array rank.
			var typeArgumentList = new NonTerminal("TypeArgumentList") { CanMatchCallback = CanMatchOfList };
			var typeParameterList = new NonTerminal("TypeParameterList") { CanMatchCallback = CanMatchOfList };
			// Whether '()' after a type is an array rank or something else, such as constructor
			// arguments after New, is left to this callback.
			var arrayRankSpecifier = new NonTerminal("ArrayRankSpecifier") { CanMatchCallback = this.CanMatchArrayTypeModifiers };
			var lambdaExpression = new NonTerminal("LambdaExpression");
			var castExpression = new NonTerminal("CastExpression");
			var collectionInitializer = new NonTerminal("CollectionInitializer");
			var objectInitializer = new NonTerminal("ObjectInitializer");
			var fieldInitializer = new NonTerminal("FieldInitializer");
			var creationInitializer = new NonTerminal("CreationInitializer");
			var variableDeclarator = new NonTerminal("VariableDeclarator");
			var typeOrCreation = new NonTerminal("TypeOrCreation");
			// Kept in a field rather than a local because Block, called just below, reads
			// this.statement at once. Moving this line after those calls would hand Block a null
			// statement.
			this.statement = new NonTerminal("Statement");
			// The statements of a block; after a bad statement, parsing resumes at the next statement or at the block's end
			var subBlock = this.Block("SubBlock", this.ErrorBlockSub);
			var functionBlock = this.Block("FunctionBlock", this.ErrorBlockFunction);
			var ifBlock = this.Block("IfBlock", this.ErrorBlockIf);
			var elseBlock = this.Block("ElseBlock", this.ErrorBlockIf);
			var whileBlock = this.Block("WhileBlock", this.ErrorBlockWhile);
			var forBlock = this.Block("ForBlock", this.ErrorBlockFor);
			var doBlock = this.Block("DoBlock", this.ErrorBlockDo);
			var caseBlock = this.Block("CaseBlock", this.ErrorBlockSelect);
			var tryBlock = this.Block("TryBlock", this.ErrorBlockTry);
			var accessorBlock = this.Block("AccessorBlock", this.ErrorBlock);
			var withBlock = this.Block("WithBlock", this.ErrorBlockWith);
			var usingBlock = this.Block("UsingBlock", this.ErrorBlockUsing);
			var syncLockBlock = this.Block("SyncLockBlock", this.ErrorBlockSyncLock);
			var statementCore = new NonTerminal("StatementCore");
			var localDeclarationStatement = new NonTerminal("LocalDeclarationStatement");
			var returnStatement = new NonTerminal("ReturnStatement");
			var ifStatement = new NonTerminal("IfStatement");
			var elseClause = new NonTerminal("ElseClause");
			var ifTail = new NonTerminal("IfTail");
			// Both If forms begin 'If c Then'. The callback on the single-line tail is what picks
			// it over the block form.
			var lineIfTail = new NonTerminal("LineIfTail") { CanMatchCallback = this.CanMatchLineIfThenStatement };
			var blockIfTail = new NonTerminal("BlockIfTail");
			// ElseIf sections are gated by CanMatchElseIf, which is needed because the else clause
			// also starts with Else.
			var elseIfStatement = new NonTerminal("ElseIfStatement") { CanMatchCallback = CanMatchElseIf };
			var whileStatement = new NonTerminal("WhileStatement");
			var forStatement = new NonTerminal("ForStatement");
			var forEachTail = new NonTerminal("ForEachTail");
			var forTail = new NonTerminal("ForTail");
			var forBody = new NonTerminal("ForBody");
			var caseLabels = new NonTerminal("CaseLabels");
			var catchVariable = new NonTerminal("CatchVariable");
			var loopVariable = new NonTerminal("LoopVariable");
			var doStatement = new NonTerminal("DoStatement");
			var loopCondition = new NonTerminal("LoopCondition");
			var selectStatement = new NonTerminal("SelectStatement");
			var caseStatement = new NonTerminal("CaseStatement");
			var tryStatement = new NonTerminal("TryStatement");
			var catchStatement = new NonTerminal("CatchStatement");
			var finallyStatement = new NonTerminal("FinallyStatement");
			var throwStatement = new NonTerminal("ThrowStatement");
			var exitStatement = new NonTerminal("ExitStatement");
			var withStatement = new NonTerminal("WithStatement");
			var usingStatement = new NonTerminal("UsingStatement");
			// The callback chooses between a declared resource ('r As ...') and a plain expression
			// in the alternation of the Using statement.
			var usingResource = new NonTerminal("UsingResource") { CanMatchCallback = this.CanMatchUsingStatementVariableDeclarationExpression };
			var syncLockStatement = new NonTerminal("SyncLockStatement");
			var handlerStatement = new NonTerminal("HandlerStatement");
			var raiseEventStatement = new NonTerminal("RaiseEventStatement");
			var continueStatement = new NonTerminal("ContinueStatement");
			var stopStatement = new NonTerminal("StopStatement");
			// End also begins End If, End Sub and the other closing lines, so the bare End
			// statement is attempted only when its callback allows it.
			var endStatement = new NonTerminal("EndStatement") { CanMatchCallback = this.CanMatchEndStatement };
			var callStatement = new NonTerminal("CallStatement");
			var expressionStatement = new NonTerminal("ExpressionStatement");
			var expression = new NonTerminal("Expression") { ErrorAlias = "expression" };
			var orExpression = new NonTerminal("OrExpression");
			var andExpression = new NonTerminal("AndExpression");
			var notExpression = new NonTerminal("NotExpression");
			var relationalExpression = new NonTerminal("RelationalExpression");
			var concatenationExpression = new NonTerminal("ConcatenationExpression");
			var additiveExpression = new NonTerminal("AdditiveExpression");
			var multiplicativeExpression = new NonTerminal("MultiplicativeExpression");
			var unaryExpression = new NonTerminal("UnaryExpression");
			var exponentExpression = new NonTerminal("ExponentExpression");
			var primaryExpression = new NonTerminal("PrimaryExpression");
			var primaryPrefix = new NonTerminal("PrimaryPrefix");
			var primarySuffix = new NonTerminal("PrimarySuffix");
			var argumentList = new NonTerminal("ArgumentList");
			var argument = new NonTerminal("Argument");
			var literal = new NonTerminal("Literal");
			var objectCreationExpression = new NonTerminal("ObjectCreationExpression");
			var parenthesizedExpression = new NonTerminal("ParenthesizedExpression");
			// Kept in a field because CanMatchImportsAlias asks it whether a name can start at the
			// current token.
			this.identifierOrContextualKeyword = new NonTerminal("IdentifierOrContextualKeyword") { ErrorAlias = "identifier" };
			this.identifierOrKeyword = new NonTerminal("IdentifierOrKeyword");

			#endregion

			#region Terminals

			// Every terminal comes from T, which caches by token id; these locals are only short
			// names for tokens used many times.
			var @identifier = this.T(VBTokenId.Identifier);
			var @lineTerminator = this.T(VBTokenId.LineTerminator);
			var @colon = this.T(VBTokenId.Colon);
			var @comma = this.T(VBTokenId.Comma);
			var @dot = this.T(VBTokenId.Dot);
			var @openParenthesis = this.T(VBTokenId.OpenParenthesis);
			var @closeParenthesis = this.T(VBTokenId.CloseParenthesis);
			var @equality = this.T(VBTokenId.Equality);
			var @as = this.T(VBTokenId.As);
			var @end = this.T(VBTokenId.End);

			#endregion

			#region Names and types

			// A name that may not be a reserved word: an Identifier token, or any token id from
			// Aggregate through Where inclusive, taken as one contiguous range. The Build step
			// turns the matched token into a SimpleName with square brackets removed.
			this.identifierOrContextualKeyword.Production =
				this.Alternation(new int[] { VBTokenId.Identifier }.Concat(Enumerable.Range(VBTokenId.Aggregate, VBTokenId.Where - VBTokenId.Aggregate + 1)))
				> Build(m => CreateSimpleName(FirstToken(m)));

			// A wider name, used where any keyword may appear, such as after a dot or as a method
			// name. It takes the same ids as above plus every id from AddHandler through Xor;
			// Enumerable.Range(a, b - a + 1) includes both ends.
			this.identifierOrKeyword.Production =
				this.Alternation(new int[] { VBTokenId.Identifier }.Concat(Enumerable.Range(VBTokenId.Aggregate, VBTokenId.Where - VBTokenId.Aggregate + 1))
					.Concat(Enumerable.Range(VBTokenId.AddHandler, VBTokenId.Xor - VBTokenId.AddHandler + 1)))
				> Build(m => CreateSimpleName(FirstToken(m)));

			// For '(Of String, Integer)', the first type and the rest are gathered into a marker
			// node whose children are two QualifiedName nodes. ApplyTypeArguments later copies
			// those children onto a name.
			typeArgumentList.Production =
				(@openParenthesis + this.T(VBTokenId.Of) + type["first"] + ((@comma + type["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest") + @closeParenthesis)
				> Build(m => {
					// A marker node that carries the type arguments to the name before it
					DefaultAstNode list = new DefaultAstNode() { Value = "(Of" };
					foreach (QualifiedName typeArgument in Prepend(Node<QualifiedName>(m, "first"), Children<QualifiedName>(m, "rest")))
						list.Children.Add(typeArgument);
					return list;
				});

			// '(Of TKey, TValue)' yields a list of two TypeParameter nodes named TKey and TValue.
			// Only the name text is kept, not the SimpleName node or its offsets.
			typeParameterList.Production =
				(@openParenthesis + this.T(VBTokenId.Of) + this.identifierOrContextualKeyword["first"] + ((@comma + this.identifierOrContextualKeyword["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest") + @closeParenthesis)
				> Build(m => List(Prepend(Node<SimpleName>(m, "first"), Children<SimpleName>(m, "rest")).Select(name => (IAstNode)new TypeParameter() { Name = name.Text })));

			// "()" or "(,)": an array rank
			arrayRankSpecifier.Production =
				(@openParenthesis + @comma.ZeroOrMore().SetLabel("commas") + @closeParenthesis)
				> Build(m => new DefaultAstNode() { Value = (1 + Children<IAstNode>(m, "commas").Count()).ToString(CultureInfo.InvariantCulture) });

			// A segment after a dot may be any keyword and may carry its own type arguments, as
			// the Enumerator part of a nested generic name can.
			typeNameSegment.Production =
				(this.identifierOrKeyword["name"] + typeArgumentList["args"].Optional())
				> Build(m => ApplyTypeArguments(Node<SimpleName>(m, "name"), Node(m, "args")));

			// 'List(Of Integer).Enumerator' becomes a QualifiedName with two identifiers: List
			// carrying Integer as a type argument, then Enumerator. Only the first segment is
			// limited to non-reserved names; later segments use identifierOrKeyword.
			qualifiedName.Production =
				(this.identifierOrContextualKeyword["first"] + typeArgumentList["args"].Optional() + ((@dot + typeNameSegment["part"]) > AstFrom("part")).ZeroOrMore().SetLabel("rest"))
				> Build(m => {
					QualifiedName name = new QualifiedName();
					foreach (SimpleName part in Prepend(ApplyTypeArguments(Node<SimpleName>(m, "first"), Node(m, "args")), Children<SimpleName>(m, "rest")))
						name.Identifiers.Add(part);
					return name;
				});

			// Value(FirstToken(m)) is the keyword text as written. The resolved name from VBHelper
			// is split at each dot, and each part becomes one identifier of the QualifiedName.
			nativeType.Production =
				this.Alternation(VBTokenId.Boolean, VBTokenId.Byte, VBTokenId.Char, VBTokenId.Date, VBTokenId.Decimal, VBTokenId.Double,
					VBTokenId.Integer, VBTokenId.Long, VBTokenId.Object, VBTokenId.SByte, VBTokenId.Short, VBTokenId.Single, VBTokenId.String,
					VBTokenId.UInteger, VBTokenId.ULong, VBTokenId.UShort)
				> Build(m => {
					// Native type keywords stand for their System types, named from the global namespace
					QualifiedName name = new QualifiedName() { IsGlobal = true };
					foreach (string part in VBHelper.GetResolvedNativeType(Value(FirstToken(m))).Split('.'))
						name.Identifiers.Add(new SimpleName() { Text = part });
					return name;
				});

			// Both alternatives produce a QualifiedName, so type can cast the result without
			// checking which one matched.
			baseType.Production =
				(nativeType["type"] > AstFrom("type"))
				| (qualifiedName["type"] > AstFrom("type"));

			// 'Integer()(,)' parses two ranks: arrayRankSpecifier writes "1" for '()' (no commas)
			// and "2" for '(,)' (one comma). ApplyArrayRanks adds them to the base type in source
			// order.
			type.Production =
				(baseType["type"] + arrayRankSpecifier.ZeroOrMore().SetLabel("ranks"))
				> Build(m => ApplyArrayRanks(Node<QualifiedName>(m, "type"), Children<IAstNode>(m, "ranks")));

			// Passes the type node up unchanged; the As keyword adds nothing to the tree.
			asClause.Production = (@as + type["type"]) > AstFrom("type");

			#endregion

			#region Compilation unit, namespaces and types

			// A terminator builds null, so newlines and colons add no node, and productions that
			// repeat it leave no children from it.
			statementTerminator.Production = (@lineTerminator | @colon) > Build(m => null);

			// Members are added in a fixed order: the merged Imports section, then file-level
			// attribute sections, then namespace and type declarations. Option statements build
			// null and leave nothing. A member that fails to parse is passed to
			// ErrorCompilationUnit.
			compilationUnit.Production =
				(statementTerminator.ZeroOrMore() + optionStatement.ZeroOrMore() + importsStatements["imports"].Optional()
					+ attributeStatement.ZeroOrMore().SetLabel("attributes")
					+ namespaceMemberDeclaration.OnError(this.ErrorCompilationUnit).ZeroOrMore().SetLabel("members"))
				> Build(m => {
					CompilationUnit unit = new CompilationUnit();
					UsingDirectiveSection imports = Node<UsingDirectiveSection>(m, "imports");
					// With no Imports statements, no section node is added at all, rather than an
					// empty one.
					if (imports != null)
						unit.Members.Add(imports);
					foreach (AttributeSection section in Children<AttributeSection>(m, "attributes"))
						unit.Members.Add(section);
					foreach (IAstNode member in Children<IAstNode>(m, "members"))
						unit.Members.Add(member);
					return unit;
				});

			// 'Option Strict On' matches as two keyword-or-name tokens; the second is optional for
			// one-word forms. The statement is parsed only to be consumed, and it builds null.
			optionStatement.Production =
				(this.T(VBTokenId.Option) + this.identifierOrKeyword + this.identifierOrKeyword.Optional() + statementTerminator.OneOrMore())
				> Build(m => null);

			// Yields only the alias name; the '=' is consumed and dropped.
			importsAlias.Production = (this.identifierOrContextualKeyword["alias"] + @equality) > AstFrom("alias");

			importsClause.Production =
				(importsAlias["alias"].Optional() + qualifiedName["name"])
				> Build(m => {
					SimpleName alias = Node<SimpleName>(m, "alias");
					// Alias stays null for an ordinary 'Imports A.B', which is how the two forms
					// are told apart in the tree.
					return new UsingDirective() { Alias = (alias != null ? alias.Text : null), Name = Node<QualifiedName>(m, "name") };
				});

			// 'Imports A, B = C.D' yields a list of two UsingDirective nodes, one per clause, in
			// source order.
			importsStatement.Production =
				(this.T(VBTokenId.Imports) + importsClause["first"] + ((@comma + importsClause["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest")
					+ statementTerminator.OneOrMore())
				> Build(m => List(Prepend(Node<UsingDirective>(m, "first"), Children<UsingDirective>(m, "rest")).Cast<IAstNode>()));

			// Each Imports statement builds its own list. Descendants walks through all those list
			// wrappers, so every directive from every statement lands in one section in source
			// order.
			importsStatements.Production =
				importsStatement.OneOrMore().SetLabel("directives")
				> Build(m => {
					UsingDirectiveSection section = new UsingDirectiveSection();
					foreach (UsingDirective directive in Descendants<UsingDirective>(m, "directives"))
						section.Directives.Add(directive);
					return section;
				});

			// The body has no builder of its own, so SpanMatches gives it the whole match. There
			// is no "end" label here, so its range runs from the Namespace keyword through any
			// trailing terminators.
			namespaceDeclaration.Production =
				(this.T(VBTokenId.Namespace) + qualifiedName["name"] + statementTerminator.OneOrMore()
					+ namespaceMemberDeclaration.ZeroOrMore().SetLabel("members")
					+ @end + this.T(VBTokenId.Namespace) + statementTerminator.ZeroOrMore())
				> Build(m => {
					NamespaceBody body = new NamespaceBody();
					foreach (IAstNode member in Children<IAstNode>(m, "members"))
						body.Members.Add(member);
					SpanMatches(body, m);
					return new NamespaceDeclaration() { Name = Node<QualifiedName>(m, "name"), Body = body };
				});

			// For a type declaration, the pending documentation comment is pushed when matching
			// starts and taken by Completed when it finishes, followed by the default access
			// modifiers. Nested namespaces get neither.
			namespaceMemberDeclaration.Production =
				(namespaceDeclaration["member"] > AstFrom("member"))
				| (typeDeclaration.OnInitialize(PushPendingDocumentationComment).OnComplete(Completed(ApplyDefaultAccessModifiers)).SetLabel("member") > AstFrom("member"));

			// Each modifier keeps its keyword text as the node value, and GetModifiers maps that
			// text to flags. Dim, Const, Static, ReadOnly, WriteOnly, Partial, Shadows, Overloads
			// and WithEvents are accepted here but have no case in GetModifiers, so they add no
			// flag. Dim is what lets 'Dim x As Integer' reach the field declaration, which itself
			// starts with a bare name.
			modifier.Production =
				this.Alternation(VBTokenId.Public, VBTokenId.Private, VBTokenId.Protected, VBTokenId.Friend, VBTokenId.Shared,
					VBTokenId.MustInherit, VBTokenId.MustOverride, VBTokenId.Overridable, VBTokenId.NotOverridable, VBTokenId.NotInheritable,
					VBTokenId.Overrides, VBTokenId.Overloads, VBTokenId.Shadows, VBTokenId.ReadOnly, VBTokenId.WriteOnly, VBTokenId.Partial,
					VBTokenId.Static, VBTokenId.Dim, VBTokenId.Const, VBTokenId.WithEvents)
				> Build(m => new DefaultAstNode() { Value = Value(FirstToken(m)) });

			// "<Assembly: A>" at the top of a file
			attributeStatement.Production = (attributeSection["section"] + statementTerminator.OneOrMore()) > AstFrom("section");

			// The target name may be any keyword, such as Assembly or Module; the colon is
			// consumed and only the name is passed up.
			attributeTarget.Production = (this.identifierOrKeyword["target"] + @colon) > AstFrom("target");

			// A target named Module, in any letter case, marks every attribute in the section as
			// Module. Any other target name gives Assembly, and no target leaves None. An optional
			// line continuation after '>' is consumed when present.
			attributeSection.Production =
				(this.T(VBTokenId.LessThan) + attributeTarget["target"].Optional() + attribute["first"] + ((@comma + attribute["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest")
					+ this.T(VBTokenId.GreaterThan) + this.T(VBTokenId.LineContinuation).Optional())
				> Build(m => {
					AttributeSection section = new AttributeSection();
					SimpleName targetName = Node<SimpleName>(m, "target");
					AttributeTargetKind target = AttributeTargetKind.None;
					if (targetName != null)
						target = (String.Equals(targetName.Text, "Module", StringComparison.OrdinalIgnoreCase) ? AttributeTargetKind.Module : AttributeTargetKind.Assembly);
					foreach (DotNet.Ast.Implementation.Attribute attributeNode in Prepend(Node<DotNet.Ast.Implementation.Attribute>(m, "first"), Children<DotNet.Ast.Implementation.Attribute>(m, "rest"))) {
						attributeNode.Target = target;
						section.Attributes.Add(attributeNode);
					}
					return section;
				});

			// The parenthesized argument list is optional and may be empty when present. Its inner
			// Build returns a list wrapper, and Descendants reads the AttributeArgument nodes out
			// of it.
			attribute.Production =
				(qualifiedName["type"] + ((@openParenthesis + (attributeArgument["first"] + ((@comma + attributeArgument["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest")).Optional()
					+ @closeParenthesis) > Build(m => List(Prepend(Node<AttributeArgument>(m, "first"), Children<AttributeArgument>(m, "rest")).Cast<IAstNode>()))).Optional().SetLabel("arguments"))
				> Build(m => {
					DotNet.Ast.Implementation.Attribute attributeNode = new DotNet.Ast.Implementation.Attribute() { Type = Node<QualifiedName>(m, "type") };
					foreach (AttributeArgument argumentNode in Descendants<AttributeArgument>(m, "arguments"))
						attributeNode.Arguments.Add(argumentNode);
					return attributeNode;
				});

			attributeArgument.Production =
				(argumentName["name"].Optional() + expression["expr"])
				> Build(m => {
					SimpleName name = Node<SimpleName>(m, "name");
					// Name is null for a positional argument and holds the parameter name for
					// 'Name := value'.
					return new AttributeArgument() { Name = (name != null ? name.Text : null), Expression = Node<Expression>(m, "expr") };
				});

			// Attributes and modifiers come before the type keyword, so they are matched here and
			// applied to the node the inner production built.
			typeDeclaration.Production =
				(attributeSection.ZeroOrMore().SetLabel("attributes") + modifier.ZeroOrMore().SetLabel("modifiers") + typeDeclarationCore["declaration"])
				> Build(m => {
					TypeDeclaration declaration = Node<TypeDeclaration>(m, "declaration");
					if (declaration != null) {
						// Combining with OR rather than assigning keeps flags the inner builder
						// already set, such as Final on a Module.
						declaration.Modifiers |= GetModifiers(Children<IAstNode>(m, "modifiers"));
						foreach (AttributeSection section in Children<AttributeSection>(m, "attributes"))
							declaration.AttributeSections.Add(section);
					}
					// SpanMatches moves the start back to the first attribute or modifier, while
					// the end set by the inner production is kept.
					return SpanMatches(declaration, m);
				});

			// Each type kind repeats one frame: keyword, name, header terminators, members, and
			// the matching End keyword. The trailing terminators are labeled "end", so the
			// declaration stops right after End X. Class, Module, Interface and Structure members
			// push and pop the pending documentation comment and apply their own default access
			// modifiers; Enum members do neither. Each member list has its own error callback.
			typeDeclarationCore.Production =
				((this.T(VBTokenId.Class) + this.identifierOrContextualKeyword["name"] + typeParameterList["typeParameters"].Optional() + statementTerminator.OneOrMore()
					+ baseTypeStatement.ZeroOrMore().SetLabel("bases")
					+ classMemberDeclaration.OnInitialize(PushPendingDocumentationComment).OnComplete(Completed(ApplyDefaultAccessModifiersInClass)).OnError(this.ErrorBlockClass).ZeroOrMore().SetLabel("members")
					+ @end + this.T(VBTokenId.Class) + statementTerminator.ZeroOrMore().SetLabel("end"))
				> Build(m => {
					ClassDeclaration declaration = new ClassDeclaration() { Name = Node<SimpleName>(m, "name"), Body = new ClassBody() };
					foreach (TypeParameter typeParameter in Children<TypeParameter>(m, "typeParameters"))
						declaration.TypeParameters.Add(typeParameter);
					// Inherits and Implements lines are not told apart. Every type they name goes
					// into BaseTypes in source order, collected across all base statements.
					foreach (QualifiedName baseType in Descendants<QualifiedName>(m, "bases"))
						declaration.BaseTypes.Add(baseType);
					foreach (IAstNode member in Children<IAstNode>(m, "members"))
						declaration.Body.Members.Add(member);
					// The body spans from the Class keyword to just after End Class, because
					// GetEndOffset stops at the terminators labeled "end".
					SpanMatches(declaration.Body, m);
					return declaration;
				}))
				| ((this.T(VBTokenId.Module) + this.identifierOrContextualKeyword["name"] + statementTerminator.OneOrMore()
					+ classMemberDeclaration.OnInitialize(PushPendingDocumentationComment).OnComplete(Completed(ApplyDefaultAccessModifiersInModule)).OnError(this.ErrorBlockModule).ZeroOrMore().SetLabel("members")
					+ @end + this.T(VBTokenId.Module) + statementTerminator.ZeroOrMore().SetLabel("end"))
				> Build(m => {
					// A module is a NotInheritable class marked with the StandardModule attribute
					ClassDeclaration declaration = new ClassDeclaration() { Name = Node<SimpleName>(m, "name"), Body = new ClassBody(), Modifiers = Modifiers.Final };
					// The module's attribute type is written as a fully qualified name, one
					// identifier per dot-separated part, and added as an extra attribute section.
					AttributeSection section = new AttributeSection();
					QualifiedName attributeType = new QualifiedName();
					foreach (string part in "Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute".Split('.'))
						attributeType.Identifiers.Add(new SimpleName() { Text = part });
					section.Attributes.Add(new DotNet.Ast.Implementation.Attribute() { Type = attributeType });
					declaration.AttributeSections.Add(section);
					foreach (IAstNode member in Children<IAstNode>(m, "members"))
						declaration.Body.Members.Add(member);
					SpanMatches(declaration.Body, m);
					return declaration;
				}))
				| ((this.T(VBTokenId.Enum) + this.identifierOrContextualKeyword["name"] + asClause["baseType"].Optional() + statementTerminator.OneOrMore()
					+ enumMemberDeclaration.OnError(this.ErrorBlockEnum).ZeroOrMore().SetLabel("members")
					+ @end + this.T(VBTokenId.Enum) + statementTerminator.ZeroOrMore().SetLabel("end"))
				> Build(m => {
					// BaseType is null when the Enum has no As clause.
					EnumerationDeclaration declaration = new EnumerationDeclaration() { Name = Node<SimpleName>(m, "name"), BaseType = Node<QualifiedName>(m, "baseType"), Body = new EnumerationBody() };
					foreach (EnumerationMemberDeclaration member in Children<EnumerationMemberDeclaration>(m, "members"))
						declaration.Body.Members.Add(member);
					SpanMatches(declaration.Body, m);
					return declaration;
				}))
				| ((this.T(VBTokenId.Interface) + this.identifierOrContextualKeyword["name"] + typeParameterList["typeParameters"].Optional() + statementTerminator.OneOrMore()
					+ baseTypeStatement.ZeroOrMore().SetLabel("bases")
					+ interfaceMemberDeclaration.OnInitialize(PushPendingDocumentationComment).OnComplete(Completed(ApplyDefaultAccessModifiersInInterface)).OnError(this.ErrorBlockInterface).ZeroOrMore().SetLabel("members")
					+ @end + this.T(VBTokenId.Interface) + statementTerminator.ZeroOrMore().SetLabel("end"))
				> Build(m => {
					InterfaceDeclaration declaration = new InterfaceDeclaration() { Name = Node<SimpleName>(m, "name"), Body = new InterfaceBody() };
					foreach (TypeParameter typeParameter in Children<TypeParameter>(m, "typeParameters"))
						declaration.TypeParameters.Add(typeParameter);
					foreach (QualifiedName baseType in Descendants<QualifiedName>(m, "bases"))
						declaration.BaseTypes.Add(baseType);
					foreach (IAstNode member in Children<IAstNode>(m, "members"))
						declaration.Body.Members.Add(member);
					SpanMatches(declaration.Body, m);
					return declaration;
				}))
				| (delegateDeclaration["d"] > AstFrom("d"))
				| ((this.T(VBTokenId.Structure) + this.identifierOrContextualKeyword["name"] + typeParameterList["typeParameters"].Optional() + statementTerminator.OneOrMore()
					+ classMemberDeclaration.OnInitialize(PushPendingDocumentationComment).OnComplete(Completed(ApplyDefaultAccessModifiersInStructure)).OnError(this.ErrorBlockStruct).ZeroOrMore().SetLabel("members")
					+ @end + this.T(VBTokenId.Structure) + statementTerminator.ZeroOrMore().SetLabel("end"))
				> Build(m => {
					StructureDeclaration declaration = new StructureDeclaration() { Name = Node<SimpleName>(m, "name"), Body = new StructureBody() };
					foreach (TypeParameter typeParameter in Children<TypeParameter>(m, "typeParameters"))
						declaration.TypeParameters.Add(typeParameter);
					foreach (IAstNode member in Children<IAstNode>(m, "members"))
						declaration.Body.Members.Add(member);
					SpanMatches(declaration.Body, m);
					return declaration;
				}));

			#endregion

			#region Members

			// "Inherits A" or "Implements I, J" at the top of a type
			baseTypeStatement.Production =
				(this.Alternation(VBTokenId.Inherits, VBTokenId.Implements) + type["first"] + ((@comma + type["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest")
					+ statementTerminator.OneOrMore())
				> Build(m => List(Prepend(Node<QualifiedName>(m, "first"), Children<QualifiedName>(m, "rest")).Cast<IAstNode>()));

			// "Event E As Handler", or "Event E(args)", whose delegate type is implied
			eventDeclaration.Production =
				(this.T(VBTokenId.Event) + this.identifierOrContextualKeyword["name"] + parameterList["parameters"].Optional() + asClause["type"].Optional() + statementTerminator.OneOrMore().SetLabel("end"))
				> Build(m => {
					// 'Event Changed(sender As Object)' has no As clause, so an implied
					// DelegateDeclaration named ChangedEventHandler is built with the event's
					// parameters. With 'Event Changed As EventHandler', DelegateType is set, no
					// delegate is implied, and any written parameters are not used.
					SimpleName name = Node<SimpleName>(m, "name");
					QualifiedName delegateType = Node<QualifiedName>(m, "type");
					EventDeclaration declaration = new EventDeclaration() { DelegateType = delegateType };
					// The declarator gets a clone of the delegate type, so DelegateType and the
					// declarator's Type are separate node objects.
					declaration.Declarators.Add(new VariableDeclarator() { Name = name, Type = (delegateType != null ? delegateType.Clone() : null), Kind = VariableDeclaratorKind.Variable });
					if (delegateType == null) {
						DelegateDeclaration implied = new DelegateDeclaration() { Name = new SimpleName() { Text = name.Text + "EventHandler" } };
						foreach (ParameterDeclaration parameterNode in Children<ParameterDeclaration>(m, "parameters"))
							implied.Parameters.Add(parameterNode);
						declaration.DelegateDeclaration = implied;
					}
					return declaration;
				});

			delegateDeclaration.Production =
				(this.T(VBTokenId.Delegate) + this.Alternation(VBTokenId.Sub, VBTokenId.Function)["kind"] + this.identifierOrContextualKeyword["name"]
					+ typeParameterList["typeParameters"].Optional() + parameterList["parameters"].Optional() + asClause["returnType"].Optional() + statementTerminator.OneOrMore().SetLabel("end"))
				> Build(m => {
					// Only Function sets ReturnType; for Sub, any As clause is matched but
					// dropped. The kind is compared to the keyword text without regard to case.
					DelegateDeclaration declaration = new DelegateDeclaration() { Name = Node<SimpleName>(m, "name") };
					if (String.Equals(Value(Node(m, "kind")), "Function", StringComparison.OrdinalIgnoreCase))
						declaration.ReturnType = new ReturnTypeDeclaration() { Type = Node<QualifiedName>(m, "returnType") };
					foreach (TypeParameter typeParameter in Children<TypeParameter>(m, "typeParameters"))
						declaration.TypeParameters.Add(typeParameter);
					foreach (ParameterDeclaration parameterNode in Children<ParameterDeclaration>(m, "parameters"))
						declaration.Parameters.Add(parameterNode);
					return declaration;
				});

			// 'Red = 1' sets the initializer to the literal 1. A bare 'Red' leaves it null,
			// because FirstOrDefault finds nothing under the empty optional.
			enumMemberDeclaration.Production =
				(this.identifierOrContextualKeyword["name"] + ((@equality + expression["value"]) > AstFrom("value")).Optional().SetLabel("value") + statementTerminator.OneOrMore().SetLabel("end"))
				> Build(m => new EnumerationMemberDeclaration() { Name = Node<SimpleName>(m, "name"), Initializer = Descendants<Expression>(m, "value").FirstOrDefault() });

			// Modifiers are matched so that they parse, but they are not copied onto the member;
			// only the declaration node is passed up.
			interfaceMemberDeclaration.Production =
				(modifier.ZeroOrMore().SetLabel("modifiers") + interfaceMemberDeclarationCore["declaration"] + statementTerminator.OneOrMore())
				> AstFrom("declaration");

			// Interface methods may be named by any keyword, properties only by non-reserved
			// names. Neither has a body or an End line.
			interfaceMemberDeclarationCore.Production =
					(((this.Alternation(VBTokenId.Sub, VBTokenId.Function)["kind"] + this.identifierOrKeyword["name"] + parameterList["parameters"].Optional() + asClause["returnType"].Optional())
						> Build(m => {
							InterfaceMethodDeclaration declaration = new InterfaceMethodDeclaration() { Name = Node<SimpleName>(m, "name") };
							if (String.Equals(Value(Node(m, "kind")), "Function", StringComparison.OrdinalIgnoreCase))
								declaration.ReturnType = new ReturnTypeDeclaration() { Type = Node<QualifiedName>(m, "returnType") };
							foreach (ParameterDeclaration parameterNode in Children<ParameterDeclaration>(m, "parameters"))
								declaration.Parameters.Add(parameterNode);
							return declaration;
						}))
					| ((this.T(VBTokenId.Property) + this.identifierOrContextualKeyword["name"] + parameterList["parameters"].Optional() + asClause["type"].Optional())
						> Build(m => {
							// An interface property with no As clause still gets a
							// ReturnTypeDeclaration, whose Type is null.
							InterfacePropertyDeclaration declaration = new InterfacePropertyDeclaration() { Name = Node<SimpleName>(m, "name"), Type = new ReturnTypeDeclaration() { Type = Node<QualifiedName>(m, "type") } };
							foreach (ParameterDeclaration parameterNode in Children<ParameterDeclaration>(m, "parameters"))
								declaration.Parameters.Add(parameterNode);
							return declaration;
						})));

			// The same attributes and modifiers are applied whether the core built an ordinary
			// member or a nested type, since nested types reach here through
			// memberDeclarationCore.
			classMemberDeclaration.Production =
				(attributeSection.ZeroOrMore().SetLabel("attributes") + modifier.ZeroOrMore().SetLabel("modifiers") + memberDeclarationCore["declaration"])
				> Build(m => {
					IAstNode declaration = Node(m, "declaration");
					Modifiers modifiers = GetModifiers(Children<IAstNode>(m, "modifiers"));
					IEnumerable<AttributeSection> sections = Children<AttributeSection>(m, "attributes");
					TypeMemberDeclaration memberDeclaration = declaration as TypeMemberDeclaration;
					if (memberDeclaration != null) {
						memberDeclaration.Modifiers |= modifiers;
						foreach (AttributeSection section in sections)
							memberDeclaration.AttributeSections.Add(section);
					}
					TypeDeclaration typeDeclaration = declaration as TypeDeclaration;
					if (typeDeclaration != null) {
						typeDeclaration.Modifiers |= modifiers;
						foreach (AttributeSection section in sections)
							typeDeclaration.AttributeSections.Add(section);
					}
					// As in typeDeclaration, the start moves back to cover attributes and
					// modifiers, and an end already set by the inner builder is kept.
					return SpanMatches(declaration, m);
				});

			// The field alternative comes last. It is the only one that begins with a bare name
			// instead of a keyword such as Sub, Property, Event or a type keyword.
			memberDeclarationCore.Production =
				(methodDeclaration["d"] > AstFrom("d"))
				| (propertyDeclaration["d"] > AstFrom("d"))
				| (eventDeclaration["d"] > AstFrom("d"))
				| (typeDeclarationCore["d"] > AstFrom("d"))
				| (fieldDeclaration["d"] > AstFrom("d"));

			// For 'ByRef values() As Integer = Nothing', the rank after the name is applied to the
			// As type, giving Integer with one rank. ByRef sets ByReference, and the default
			// becomes the initializer. ByVal and Optional are accepted but set no flag. Without an
			// As clause the type is null, and ApplyArrayRanks drops any ranks.
			parameter.Production =
				(attributeSection.ZeroOrMore().SetLabel("attributes") + this.Alternation(VBTokenId.ByVal, VBTokenId.ByRef, VBTokenId.Optional, VBTokenId.ParamArray).ZeroOrMore().SetLabel("modifiers")
					+ this.identifierOrContextualKeyword["name"] + arrayRankSpecifier.ZeroOrMore().SetLabel("ranks") + asClause["type"].Optional() + ((@equality + expression["value"]) > AstFrom("value")).Optional().SetLabel("value"))
				> Build(m => {
					ParameterDeclaration parameterNode = new ParameterDeclaration() { Name = Node<SimpleName>(m, "name"), Type = ApplyArrayRanks(Node<QualifiedName>(m, "type"), Children<IAstNode>(m, "ranks")) };
					foreach (AttributeSection section in Children<AttributeSection>(m, "attributes"))
						parameterNode.AttributeSections.Add(section);
					Expression initializer = Descendants<Expression>(m, "value").FirstOrDefault();
					if (initializer != null)
						parameterNode.Initializer = initializer;
					foreach (IAstNode modifierNode in Children<IAstNode>(m, "modifiers")) {
						// Comparison goes through ToUpperInvariant, so byref and ByRef match
						// alike; Value turns a missing value into an empty string first.
						switch (Value(modifierNode).ToUpperInvariant()) {
							case "BYREF":
								parameterNode.Modifiers |= ParameterModifiers.ByReference;
								break;
							case "PARAMARRAY":
								parameterNode.Modifiers |= ParameterModifiers.ParameterArray;
								break;
						}
					}
					return parameterNode;
				});

			// '()' matches with no parameters and builds an empty list; callers make the whole
			// list optional.
			parameterList.Production =
				(@openParenthesis + (parameter["first"] + ((@comma + parameter["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest")).Optional() + @closeParenthesis)
				> Build(m => List(Prepend(Node<ParameterDeclaration>(m, "first"), Children<ParameterDeclaration>(m, "rest")).Cast<IAstNode>()));

			// End is labeled "close" so that the body can run up to the start of End Sub or End
			// Function. The keyword after End is marked OnErrorContinue. CreateMethod turns 'Sub
			// New' into a constructor.
			methodDeclaration.Production =
				((this.T(VBTokenId.Sub) + this.identifierOrKeyword["name"] + typeParameterList["typeParameters"].Optional() + parameterList["parameters"].Optional() + statementTerminator.OneOrMore()
					+ subBlock["body"] + @end["close"] + this.T(VBTokenId.Sub).OnErrorContinue() + statementTerminator.ZeroOrMore().SetLabel("end"))
				> Build(m => CreateMethod(m, false)))
				| ((this.T(VBTokenId.Function) + this.identifierOrKeyword["name"] + typeParameterList["typeParameters"].Optional() + parameterList["parameters"].Optional() + asClause["returnType"].Optional()
					+ statementTerminator.OneOrMore() + functionBlock["body"] + @end["close"] + this.T(VBTokenId.Function).OnErrorContinue() + statementTerminator.ZeroOrMore().SetLabel("end"))
				> Build(m => CreateMethod(m, true)));

			// An auto-implemented property ends with its first line; any other property has Get/Set blocks and End Property
			propertyDeclaration.Production =
				(this.T(VBTokenId.Property) + this.identifierOrContextualKeyword["name"] + parameterList["parameters"].Optional() + asClause["type"].Optional()
					+ ((@equality + expression["value"]) > AstFrom("value")).Optional().SetLabel("value") + statementTerminator.OneOrMore().SetLabel("end")
					+ propertyAccessorDeclarations["accessors"].Optional())
				> Build(m => {
					// 'Property Name As String = "x"' with no accessors gets the literal as its
					// Initializer. A property with Get/Set blocks gets one AccessorDeclaration per
					// block, in source order.
					PropertyDeclaration declaration = new PropertyDeclaration() { Name = Node<SimpleName>(m, "name"), Type = new ReturnTypeDeclaration() { Type = Node<QualifiedName>(m, "type") }, Body = new PropertyBody() };
					declaration.Initializer = Descendants<Expression>(m, "value").FirstOrDefault();
					foreach (ParameterDeclaration parameterNode in Children<ParameterDeclaration>(m, "parameters"))
						declaration.Parameters.Add(parameterNode);
					foreach (AccessorDeclaration accessor in Descendants<AccessorDeclaration>(m, "accessors"))
						declaration.Body.Accessors.Add(accessor);
					// accessors is null for an auto-implemented property; SetOffsets then does
					// nothing, and the body keeps no range.
					IAstNode accessors = Node(m, "accessors");
					SetOffsets(declaration.Body, accessors);
					// A property with accessors ends at its End Property, an auto-implemented one with its first line
					declaration.StartOffset = m.StartOffset;
					declaration.EndOffset = (accessors != null ? accessors.EndOffset : GetEndOffset(m));
					return declaration;
				});

			// Once the callback lets this list start, at least one accessor is required, and each
			// failing accessor goes to ErrorBlockProperty. The terminators after End Property are
			// labeled "end", so the list ends right after End Property.
			propertyAccessorDeclarations.Production =
				(propertyAccessorDeclaration.OnError(this.ErrorBlockProperty).OneOrMore().SetLabel("accessors") + @end + this.T(VBTokenId.Property) + statementTerminator.ZeroOrMore().SetLabel("end"))
				> Build(m => List(Children<AccessorDeclaration>(m, "accessors").Cast<IAstNode>()));

			// Accessor modifiers are limited to access levels, which GetModifiers turns into flags
			// for the accessor.
			accessorModifier.Production =
				this.Alternation(VBTokenId.Public, VBTokenId.Private, VBTokenId.Protected, VBTokenId.Friend)
				> Build(m => new DefaultAstNode() { Value = Value(FirstToken(m)) });

			// 'Private Set(value As String)' gives Kind Set, Private access and one parameter. The
			// statements are moved from the parsed block into the accessor body, whose range runs
			// from the block's start to the start of the End keyword.
			propertyAccessorDeclaration.Production =
				(accessorModifier.ZeroOrMore().SetLabel("modifiers") + this.Alternation(VBTokenId.Get, VBTokenId.Set)["kind"] + parameterList["parameters"].Optional()
					+ statementTerminator.OneOrMore() + accessorBlock["body"] + @end["close"] + this.Alternation(VBTokenId.Get, VBTokenId.Set) + statementTerminator.OneOrMore().SetLabel("end"))
				> Build(m => {
					bool isGet = String.Equals(Value(Node(m, "kind")), "Get", StringComparison.OrdinalIgnoreCase);
					AccessorDeclaration accessor = new AccessorDeclaration() { Kind = (isGet ? AccessorKind.Get : AccessorKind.Set), Modifiers = GetModifiers(Children<IAstNode>(m, "modifiers")), Body = new AccessorBody() };
					foreach (ParameterDeclaration parameterNode in Children<ParameterDeclaration>(m, "parameters"))
						accessor.Parameters.Add(parameterNode);
					BlockStatement body = Node<BlockStatement>(m, "body");
					if (body != null) {
						foreach (Statement statementNode in body.ChildStatements)
							accessor.Body.Statements.Add(statementNode);
						SetOffsets(accessor.Body, body, Node(m, "close"));
					}
					return accessor;
				});

			// Object creation is tried first, so 'As New T' becomes an ObjectCreationExpression
			// rather than a type. Both alternatives pass their node up unchanged.
			typeOrCreation.Production =
				(objectCreationExpression["e"] > AstFrom("e"))
				| (type["e"] > AstFrom("e"));

			// "x As T = value", or "x As New T(args)", which declares x of type T initialized with the new object
			variableDeclarator.Production =
				(this.identifierOrContextualKeyword["name"]
					+ ((@as + typeOrCreation["typeOrCreation"]) > AstFrom("typeOrCreation")).Optional().SetLabel("as")
					+ ((@equality + expression["value"]) > AstFrom("value")).Optional().SetLabel("value"))
				> Build(m => {
					// 'x As New List(Of Integer)' gives Type a clone of the created type and the
					// creation as Initializer; any '= value' is not read in that case. 'x As
					// Integer = 5' gives Type Integer and Initializer 5, while 'x = 5' leaves Type
					// null.
					VariableDeclarator declarator = new VariableDeclarator() { Name = Node<SimpleName>(m, "name"), Kind = VariableDeclaratorKind.Variable };
					// Descendants<IAstNode> skips value-less wrapper nodes, so typeNode is the
					// creation or type node itself, or null when no As clause was written.
					IAstNode typeNode = Descendants<IAstNode>(m, "as").FirstOrDefault();
					ObjectCreationExpression creation = typeNode as ObjectCreationExpression;
					if (creation != null) {
						declarator.Type = creation.Type.Clone();
						declarator.Initializer = creation;
					}
					else {
						declarator.Type = typeNode as QualifiedName;
						declarator.Initializer = Descendants<Expression>(m, "value").FirstOrDefault();
					}
					return declarator;
				});

			// 'Private a, b As Integer' yields two declarators. Each takes only its own As clause,
			// so here a has no type and b has Integer.
			fieldDeclaration.Production =
				(variableDeclarator["first"] + ((@comma + variableDeclarator["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest") + statementTerminator.OneOrMore().SetLabel("end"))
				> Build(m => {
					FieldDeclaration declaration = new FieldDeclaration();
					foreach (VariableDeclarator declarator in Prepend(Node<VariableDeclarator>(m, "first"), Children<VariableDeclarator>(m, "rest")))
						declaration.Declarators.Add(declarator);
					return declaration;
				});

			#endregion

			#region Statements


			// Local declarations come first. expressionStatement, the one alternative that starts
			// with an arbitrary primary expression rather than a statement keyword, comes last.
			statementCore.Production =
				(localDeclarationStatement["s"] > AstFrom("s"))
				| (returnStatement["s"] > AstFrom("s"))
				| (ifStatement["s"] > AstFrom("s"))
				| (whileStatement["s"] > AstFrom("s"))
				| (callStatement["s"] > AstFrom("s"))
				| (forStatement["s"] > AstFrom("s"))
				| (doStatement["s"] > AstFrom("s"))
				| (selectStatement["s"] > AstFrom("s"))
				| (tryStatement["s"] > AstFrom("s"))
				| (throwStatement["s"] > AstFrom("s"))
				| (exitStatement["s"] > AstFrom("s"))
				| (withStatement["s"] > AstFrom("s"))
				| (usingStatement["s"] > AstFrom("s"))
				| (syncLockStatement["s"] > AstFrom("s"))
				| (handlerStatement["s"] > AstFrom("s"))
				| (raiseEventStatement["s"] > AstFrom("s"))
				| (continueStatement["s"] > AstFrom("s"))
				| (stopStatement["s"] > AstFrom("s"))
				| (endStatement["s"] > AstFrom("s"))
				| (expressionStatement["s"] > AstFrom("s"));

			// A statement inside a block needs at least one newline or colon after it. The
			// single-line If and Sub lambdas use statementCore directly, so they need none.
			this.statement.Production = (statementCore["s"] + statementTerminator.OneOrMore()) > AstFrom("s");

			// Dim, Const and Static are matched but not recorded. 'Dim a As Integer, b = 2' gives
			// two declarators.
			localDeclarationStatement.Production =
				(this.Alternation(VBTokenId.Dim, VBTokenId.Const, VBTokenId.Static)["kind"]
					+ variableDeclarator["first"] + ((@comma + variableDeclarator["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest"))
				> Build(m => {
					LocalVariableDeclaration declaration = new LocalVariableDeclaration();
					foreach (VariableDeclarator declarator in Prepend(Node<VariableDeclarator>(m, "first"), Children<VariableDeclarator>(m, "rest")))
						declaration.Declarators.Add(declarator);
					return declaration;
				});

			// A bare Return leaves Expression null.
			returnStatement.Production =
				(this.T(VBTokenId.Return) + expression["expr"].Optional())
				> Build(m => new ReturnStatement() { Expression = Node<Expression>(m, "expr") });

			// Passes the else block itself up, so blockIfTail can use it directly as
			// FalseStatement.
			elseClause.Production =
				(this.T(VBTokenId.Else) + statementTerminator.OneOrMore() + elseBlock["body"]) > AstFrom("body");

			// The tail builds the IfStatement without its condition, which is parsed only here and
			// attached afterwards; SpanMatches then moves the start back to the If keyword.
			ifStatement.Production =
				(this.T(VBTokenId.If) + expression["condition"] + ifTail["tail"])
				> Build(m => {
					IfStatement ifNode = Node<IfStatement>(m, "tail");
					ifNode.ConditionExpression = Node<Expression>(m, "condition");
					return SpanMatches(ifNode, m);
				});

			// The line and block forms are tried in this order, and the callback on the line form
			// decides between them.
			ifTail.Production =
				(lineIfTail["tail"] > AstFrom("tail"))
				| (blockIfTail["tail"] > AstFrom("tail"));

			// "If c Then a Else b" on one line
			lineIfTail.Production =
				(this.T(VBTokenId.Then) + statementCore["true"] + ((this.T(VBTokenId.Else) + statementCore["false"]) > AstFrom("false")).Optional().SetLabel("else"))
				> Build(m => new IfStatement() { TrueStatement = Node<Statement>(m, "true"), FalseStatement = Descendants<Statement>(m, "else").FirstOrDefault() });

			// 'If a Then ... ElseIf b Then ... Else ... End If' gives the first block as
			// TrueStatement, one ElseIfSection, and the Else block as FalseStatement. Without
			// Else, FalseStatement is null.
			blockIfTail.Production =
				(this.T(VBTokenId.Then) + statementTerminator.OneOrMore() + ifBlock["true"] + elseIfStatement.ZeroOrMore().SetLabel("elseIfs")
					+ elseClause["false"].Optional() + @end + this.T(VBTokenId.If))
				> Build(m => {
					IfStatement ifNode = new IfStatement() { TrueStatement = Node<Statement>(m, "true"), FalseStatement = Node<Statement>(m, "false") };
					foreach (ElseIfSection section in Children<ElseIfSection>(m, "elseIfs"))
						ifNode.ElseIfSections.Add(section);
					return ifNode;
				});

			// "ElseIf c Then" or "Else If c Then"
			elseIfStatement.Production =
				((this.T(VBTokenId.ElseIf) | (this.T(VBTokenId.Else) + this.T(VBTokenId.If))) + expression["condition"] + this.T(VBTokenId.Then)["then"]
					+ statementTerminator.OneOrMore() + ifBlock["body"])
				> Build(m => {
					// The section ends at its last statement (at its Then when it has none), not at the keyword that follows it
					BlockStatement body = Node<BlockStatement>(m, "body");
					// Then carries its own label so that its node can serve as the section's end
					// when the body is missing or empty.
					IAstNode last = ((body != null) && (body.ChildStatements.Count > 0) ? body : Node(m, "then"));
					return SpanMatches(new ElseIfSection() { ConditionExpression = Node<Expression>(m, "condition"), Statement = body, EndOffset = last.EndOffset }, m);
				});

			// 'While c ... End While' maps straight onto WhileStatement, with the block as its
			// child.
			whileStatement.Production =
				(this.T(VBTokenId.While) + expression["condition"] + statementTerminator.OneOrMore() + whileBlock["body"] + @end + this.T(VBTokenId.While))
				> Build(m => new WhileStatement() { ConditionExpression = Node<Expression>(m, "condition"), ChildStatement = Node<Statement>(m, "body") });

			// "x" or "x As T"
			loopVariable.Production =
				(this.identifierOrContextualKeyword["name"] + asClause["type"].Optional())
				> Build(m => {
					// 'For i = ...' gives the plain SimpleName i. 'For i As Integer = ...' gives a
					// declaration expression with one declarator, which forTail reads back to find
					// the counter name.
					QualifiedName variableType = Node<QualifiedName>(m, "type");
					if (variableType == null)
						return Node<SimpleName>(m, "name");
					VariableDeclarationExpression declaration = new VariableDeclarationExpression();
					declaration.Declarators.Add(new VariableDeclarator() { Name = Node<SimpleName>(m, "name"), Type = variableType, Kind = VariableDeclaratorKind.Variable });
					return declaration;
				});

			// For Each x In items ... Next
			forEachTail.Production =
				(this.T(VBTokenId.Each) + loopVariable["element"] + this.T(VBTokenId.In) + expression["items"] + statementTerminator.OneOrMore()
					+ forBlock["body"] + this.T(VBTokenId.Next) + expression.Optional())
				> Build(m => new ForEachStatement() { ElementExpression = Node<Expression>(m, "element"), EnumerableExpression = Node<Expression>(m, "items"), ChildStatement = Node<Statement>(m, "body") });

			// For i = a To b [Step c] ... Next: i = a, then while i <= b, i += c
			forTail.Production =
				(loopVariable["variable"] + @equality + expression["from"] + this.T(VBTokenId.To) + expression["to"]
					+ ((this.T(VBTokenId.Step) + expression["step"]) > AstFrom("step")).Optional().SetLabel("stepClause") + statementTerminator.OneOrMore()
					+ forBlock["body"] + this.T(VBTokenId.Next) + expression.Optional())
				> Build(m => {
					// For 'For i As Integer = 1 To 10 Step 2', the initializer assigns 1 to the
					// declaration, the condition is i <= 10, and the iterator adds 2 to i. Without
					// Step, the iterator adds a new Integer literal 1. The counter is the declared
					// name when a type was given, otherwise the variable itself, so one SimpleName
					// node can appear in several expressions.
					Expression variable = Node<Expression>(m, "variable");
					VariableDeclarationExpression declaration = variable as VariableDeclarationExpression;
					Expression counter = (declaration != null ? declaration.Declarators[0].Name : variable);
					ForStatement forNode = new ForStatement() { ChildStatement = Node<Statement>(m, "body") };
					forNode.InitializerExpressions.Add(new AssignmentExpression() { LeftExpression = variable, Operator = OperatorKind.Unknown, RightExpression = Node<Expression>(m, "from") });
					forNode.ConditionExpression = new BinaryOperatorExpression() { LeftExpression = counter, Operator = OperatorKind.LessThanOrEqual, RightExpression = Node<Expression>(m, "to") };
					Expression step = Descendants<Expression>(m, "stepClause").FirstOrDefault();
					forNode.IteratorExpressions.Add(new AssignmentExpression() { LeftExpression = counter, Operator = OperatorKind.Addition, RightExpression = step ?? new LiteralExpression() { Kind = LiteralExpressionKind.Integer, StringValue = "1" } });
					return forNode;
				});

			// SpanMatches gives the loop node a start at the For keyword, since the tail's own
			// match begins after it.
			forStatement.Production =
				(this.T(VBTokenId.For) + forBody["s"]) > Build(m => SpanMatches(Node(m, "s"), m));

			// For Each is tried before the counted form; Each right after For is what identifies
			// it.
			forBody.Production =
				(forEachTail["s"] > AstFrom("s"))
				| (forTail["s"] > AstFrom("s"));

			// "While c" or "Until c"; Until loops while the condition is false
			loopCondition.Production =
				(this.Alternation(VBTokenId.While, VBTokenId.Until)["kind"] + expression["condition"])
				> Build(m => {
					// 'Loop Until n > 5' becomes Not (n > 5); the parentheses keep the negation
					// applied to the whole condition.
					Expression condition = Node<Expression>(m, "condition");
					if (String.Equals(Value(Node(m, "kind")), "Until", StringComparison.OrdinalIgnoreCase))
						return new UnaryOperatorExpression() { Operator = OperatorKind.Negation, ChildExpression = new ParenthesizedExpression() { ChildExpression = condition } };
					return condition;
				});

			// Do [While|Until c] ... Loop [While|Until c]: a leading condition is tested first, a trailing one after each pass
			doStatement.Production =
				(this.T(VBTokenId.Do) + loopCondition["pre"].Optional() + statementTerminator.OneOrMore() + doBlock["body"]
					+ this.T(VBTokenId.Loop) + loopCondition["post"].Optional())
				> Build(m => {
					// A leading condition turns the loop into a WhileStatement, and a trailing one
					// into a DoStatement. If both are written, only the leading one is kept; with
					// neither, the DoStatement gets a null condition.
					Expression pre = Node<Expression>(m, "pre");
					if (pre != null)
						return new WhileStatement() { ConditionExpression = pre, ChildStatement = Node<Statement>(m, "body") };
					return new DoStatement() { ConditionExpression = Node<Expression>(m, "post"), ChildStatement = Node<Statement>(m, "body") };
				});

			// 'Case 1, 2' gives a section with two labels, and the block's statements are moved
			// into it.
			caseStatement.Production =
				(this.T(VBTokenId.Case) + caseLabels["labels"] + statementTerminator.OneOrMore() + caseBlock["body"])
				> Build(m => {
					// Case Else has no labels
					SwitchSection section = new SwitchSection();
					// The labels node is either the empty node built for Else or a node that holds
					// each label expression; only Expression children are copied.
					IAstNode labels = Node(m, "labels");
					if ((labels != null) && labels.HasChildren) {
						foreach (Expression label in labels.Children.OfType<Expression>())
							section.Labels.Add(label);
					}
					BlockStatement body = Node<BlockStatement>(m, "body");
					if (body != null) {
						foreach (Statement statementNode in body.ChildStatements)
							section.Statements.Add(statementNode);
					}
					return section;
				});

			// Else is tried first, so 'Case Else' is never read as an expression list.
			caseLabels.Production =
				(this.T(VBTokenId.Else) > Build(m => new DefaultAstNode()))
				| ((expression["first"] + ((@comma + expression["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest"))
					> Build(m => {
						DefaultAstNode labels = new DefaultAstNode();
						foreach (Expression label in Prepend(Node<Expression>(m, "first"), Children<Expression>(m, "rest")))
							labels.Children.Add(label);
						return labels;
					}));

			// Case after Select is optional, so 'Select x' also parses. Case sections repeat until
			// End Select.
			selectStatement.Production =
				(this.T(VBTokenId.Select) + this.T(VBTokenId.Case).Optional() + expression["expr"] + statementTerminator.OneOrMore()
					+ caseStatement.ZeroOrMore().SetLabel("sections") + @end + this.T(VBTokenId.Select))
				> Build(m => {
					SwitchStatement switchNode = new SwitchStatement() { Expression = Node<Expression>(m, "expr") };
					foreach (SwitchSection section in Children<SwitchSection>(m, "sections"))
						switchNode.Sections.Add(section);
					return switchNode;
				});

			// 'Catch ex As IOException When ex.HResult = 1' gives a declarator for ex, the When
			// condition and the block. With no variable, VariableDeclarator is null; without When,
			// the condition is null.
			catchStatement.Production =
				(this.T(VBTokenId.Catch) + catchVariable["variable"].Optional()
					+ ((this.T(VBTokenId.When) + expression["condition"]) > AstFrom("condition")).Optional().SetLabel("when")
					+ statementTerminator.OneOrMore() + tryBlock["body"])
				> Build(m => new CatchClause() { VariableDeclarator = Node<VariableDeclarator>(m, "variable"), ConditionExpression = Descendants<Expression>(m, "when").FirstOrDefault(), CatchBlock = Node<BlockStatement>(m, "body") });

			// The type is optional, so 'Catch ex' gives a declarator whose Type is null.
			catchVariable.Production =
				(this.identifierOrContextualKeyword["name"] + asClause["type"].Optional())
				> Build(m => new VariableDeclarator() { Name = Node<SimpleName>(m, "name"), Type = Node<QualifiedName>(m, "type"), Kind = VariableDeclaratorKind.Variable });

			// Passes the Finally block up, so tryStatement can assign it as FinallyBlock.
			finallyStatement.Production =
				(this.T(VBTokenId.Finally) + statementTerminator.OneOrMore() + tryBlock["body"]) > AstFrom("body");

			// The try block and each catch block use the same tryBlock non-terminal. FinallyBlock
			// is null when there is no Finally.
			tryStatement.Production =
				(this.T(VBTokenId.Try) + statementTerminator.OneOrMore() + tryBlock["body"] + catchStatement.ZeroOrMore().SetLabel("catches")
					+ finallyStatement["finally"].Optional() + @end + this.T(VBTokenId.Try))
				> Build(m => {
					TryStatement tryNode = new TryStatement() { TryBlock = Node<BlockStatement>(m, "body"), FinallyBlock = Node<BlockStatement>(m, "finally") };
					foreach (CatchClause clause in Children<CatchClause>(m, "catches"))
						tryNode.CatchClauses.Add(clause);
					return tryNode;
				});

			// A bare Throw leaves Expression null.
			throwStatement.Production =
				(this.T(VBTokenId.Throw) + expression["expr"].Optional())
				> Build(m => new ThrowStatement() { Expression = Node<Expression>(m, "expr") });

			// The keyword text is parsed into ExitKind without regard to case, so 'Exit Sub'
			// becomes the member named Sub. This needs ExitKind to have a member named after each
			// of the six keywords, since Enum.Parse throws ArgumentException otherwise.
			exitStatement.Production =
				(this.T(VBTokenId.Exit) + this.Alternation(VBTokenId.Do, VBTokenId.For, VBTokenId.Function, VBTokenId.Property, VBTokenId.Select, VBTokenId.Sub)["kind"])
				> Build(m => new ExitStatement() { Kind = (ExitKind)Enum.Parse(typeof(ExitKind), Value(Node(m, "kind")), true) });

			// Inside the block, a leading '.Name' builds a MemberAccess on a WithTargetExpression
			// rather than on this expression.
			withStatement.Production =
				(this.T(VBTokenId.With) + expression["expr"] + statementTerminator.OneOrMore() + withBlock["body"] + @end + this.T(VBTokenId.With))
				> Build(m => new WithStatement() { Expression = Node<Expression>(m, "expr"), ChildStatement = Node<Statement>(m, "body") });

			// "Using r As New T()" declares the resource; "Using expr" uses an existing one
			usingResource.Production =
				(this.identifierOrContextualKeyword["name"] + @as + typeOrCreation["type"])
				> Build(m => {
					// 'r As New StreamReader(p)' gives a declarator typed with a clone of the
					// created type and initialized with the creation. 'r As Stream' gives a type
					// and no initializer.
					IAstNode typeNode = Node(m, "type");
					ObjectCreationExpression creation = typeNode as ObjectCreationExpression;
					VariableDeclarationExpression declaration = new VariableDeclarationExpression();
					declaration.Declarators.Add(new VariableDeclarator() {
						Name = Node<SimpleName>(m, "name"),
						Type = (creation != null ? creation.Type.Clone() : typeNode as QualifiedName),
						Initializer = creation,
						Kind = VariableDeclaratorKind.Variable
					});
					return declaration;
				});

			// The resource is either a declaration or any expression. Descendants takes the first
			// Expression under the labeled alternation, which is the node that alternation passed
			// up.
			usingStatement.Production =
				(this.T(VBTokenId.Using) + ((usingResource["r"] > AstFrom("r")) | (expression["r"] > AstFrom("r"))).SetLabel("resource") + statementTerminator.OneOrMore()
					+ usingBlock["body"] + @end + this.T(VBTokenId.Using))
				> Build(m => new UsingStatement() { ResourceAcquisition = Descendants<Expression>(m, "resource").FirstOrDefault(), ChildStatement = Node<Statement>(m, "body") });

			// SyncLock maps onto LockStatement, with the locked expression and the block.
			syncLockStatement.Production =
				(this.T(VBTokenId.SyncLock) + expression["expr"] + statementTerminator.OneOrMore() + syncLockBlock["body"] + @end + this.T(VBTokenId.SyncLock))
				> Build(m => new LockStatement() { Expression = Node<Expression>(m, "expr"), ChildStatement = Node<Statement>(m, "body") });

			// "AddHandler e, h" adds h to the event e, as "e += h" does; RemoveHandler removes it
			handlerStatement.Production =
				(this.Alternation(VBTokenId.AddHandler, VBTokenId.RemoveHandler)["kind"] + expression["event"] + @comma + expression["handler"])
				> Build(m => new ExpressionStatement() {
					Expression = new AssignmentExpression() {
						LeftExpression = Node<Expression>(m, "event"),
						Operator = (String.Equals(Value(Node(m, "kind")), "AddHandler", StringComparison.OrdinalIgnoreCase) ? OperatorKind.Addition : OperatorKind.Subtraction),
						RightExpression = Node<Expression>(m, "handler")
					}
				});

			// RaiseEvent takes a primary expression, so 'RaiseEvent Changed(Me, e)' becomes an
			// invocation of Changed wrapped in an ExpressionStatement.
			raiseEventStatement.Production =
				(this.T(VBTokenId.RaiseEvent) + primaryExpression["expr"])
				> Build(m => new ExpressionStatement() { Expression = Node<Expression>(m, "expr") });

			// As with Exit, the keyword text is parsed into ContinueKind without regard to case.
			continueStatement.Production =
				(this.T(VBTokenId.Continue) + this.Alternation(VBTokenId.Do, VBTokenId.For, VBTokenId.While)["kind"])
				> Build(m => new ContinueStatement() { Kind = (ContinueKind)Enum.Parse(typeof(ContinueKind), Value(Node(m, "kind")), true) });

			stopStatement.Production = this.T(VBTokenId.Stop) > Build(m => new StopStatement());

			// A bare End builds an EndStatement. Whether End here is the statement or the start of
			// a closing line is left to the callback set on endStatement.
			endStatement.Production = @end > Build(m => new EndStatement());

			// 'Call Foo(1)' drops the Call keyword and keeps the expression as a statement.
			callStatement.Production =
				(this.T(VBTokenId.Call) + expression["expr"])
				> Build(m => new ExpressionStatement() { Expression = Node<Expression>(m, "expr") });

			// The left side is a primary expression only, so in 'x = y' the '=' is read here as
			// assignment rather than as a comparison at the relational level. 'x += 1' gives an
			// AssignmentExpression with Addition; 'Foo(1)', with no operator, stays an
			// ExpressionStatement of the invocation.
			expressionStatement.Production =
				(primaryExpression["left"] + (this.Alternation(VBTokenId.Equality, VBTokenId.AdditionAssignment, VBTokenId.SubtractionAssignment,
					VBTokenId.MultiplicationAssignment, VBTokenId.FloatingPointDivisionAssignment, VBTokenId.IntegerDivisionAssignment,
					VBTokenId.ExponentiationAssignment, VBTokenId.ConcatenationAssignment, VBTokenId.LeftShiftAssignment, VBTokenId.RightShiftAssignment)["op"]
					+ expression["right"]).Optional())
				> Build(m => {
					Expression left = Node<Expression>(m, "left");
					IAstNode op = Node(m, "op");
					if (op == null)
						return new ExpressionStatement() { Expression = left };
					// Only the assignment is spanned to the whole match here; the
					// ExpressionStatement gets the same range from CreateNode.
					return new ExpressionStatement() { Expression = (Expression)SpanMatches(new AssignmentExpression() { LeftExpression = left, Operator = GetAssignmentOperator(Value(op)), RightExpression = Node<Expression>(m, "right") }, m) };
				});

			#endregion

			#region Expressions

			// Precedence runs from loosest to tightest through the chain below: Or/OrElse/Xor,
			// And/AndAlso, Not, comparisons, &, + and -, * / \ Mod, unary sign, ^, and then
			// primary expressions.
			expression.Production = orExpression["e"] > AstFrom("e");

			// Each BinaryLevel folds left. Or, OrElse and Xor share one level, so 'a Or b Xor c'
			// is (a Or b) Xor c.
			orExpression.Production = this.BinaryLevel(andExpression, VBTokenId.Or, VBTokenId.OrElse, VBTokenId.Xor);
			andExpression.Production = this.BinaryLevel(notExpression, VBTokenId.And, VBTokenId.AndAlso);

			// Not recurses on itself, so 'Not Not x' nests two negations. Its operand starts at
			// the comparison level, so 'Not a = b' is Not (a = b).
			notExpression.Production =
				((this.T(VBTokenId.Not) + notExpression["child"])
				> Build(m => new UnaryOperatorExpression() { Operator = OperatorKind.Negation, ChildExpression = Node<Expression>(m, "child") }))
				| (relationalExpression["e"] > AstFrom("e"));

			// '<<' and '>>' appear in GetBinaryOperator but in no level here; they arise only from
			// the shift assignment operators.
			relationalExpression.Production = this.BinaryLevel(concatenationExpression, VBTokenId.Equality, VBTokenId.Inequality, VBTokenId.LessThan,
				VBTokenId.LessThanOrEqual, VBTokenId.GreaterThan, VBTokenId.GreaterThanOrEqual, VBTokenId.Is, VBTokenId.IsNot, VBTokenId.Like);
			concatenationExpression.Production = this.BinaryLevel(additiveExpression, VBTokenId.Concatenation);
			additiveExpression.Production = this.BinaryLevel(multiplicativeExpression, VBTokenId.Addition, VBTokenId.Subtraction);
			multiplicativeExpression.Production = this.BinaryLevel(unaryExpression, VBTokenId.Multiplication, VBTokenId.FloatingPointDivision,
				VBTokenId.IntegerDivision, VBTokenId.Mod);

			// The unary sign binds looser than '^', because its operand is another unary or an
			// exponent expression: '-2 ^ 2' is -(2 ^ 2). A leading '+' returns the operand itself
			// and builds no node.
			unaryExpression.Production =
				((this.Alternation(VBTokenId.Subtraction, VBTokenId.Addition)["op"] + unaryExpression["child"])
				> Build(m => {
					Expression child = Node<Expression>(m, "child");
					if (Value(Node(m, "op")) == "+")
						return child;
					return new UnaryOperatorExpression() { Operator = OperatorKind.Negation, ChildExpression = child };
				}))
				| (exponentExpression["e"] > AstFrom("e"));

			// '^' also folds left: '2 ^ 3 ^ 2' becomes (2 ^ 3) ^ 2.
			exponentExpression.Production = this.BinaryLevel(primaryExpression, VBTokenId.Exponentiation);

			// 'a.b(1)' starts with a, wraps it in a MemberAccess for b, then wraps that in an
			// invocation. Each wrapper's start is moved to a's start, so the outermost node spans
			// the whole chain.
			primaryExpression.Production =
				(primaryPrefix["prefix"] + primarySuffix.ZeroOrMore().SetLabel("suffixes"))
				> Build(m => {
					Expression result = Node<Expression>(m, "prefix");
					foreach (IAstNode suffix in Children<IAstNode>(m, "suffixes")) {
						MemberAccess access = suffix as MemberAccess;
						if (access != null) {
							access.TargetExpression = result;
							access.StartOffset = result.StartOffset;
							result = access;
							continue;
						}
						InvocationExpression invocation = suffix as InvocationExpression;
						if (invocation != null) {
							invocation.TargetExpression = result;
							invocation.StartOffset = result.StartOffset;
							result = invocation;
							continue;
						}
						// "(Of T)" after a name gives the name its type arguments
						MemberAccess lastAccess = result as MemberAccess;
						// The type-argument suffix adds no node, and result stays as it was. In
						// 'Foo(Of Integer)(1)', the invocation then wraps Foo, which carries
						// Integer.
						ApplyTypeArguments((lastAccess != null ? lastAccess.Name : result as SimpleName), suffix);
					}
					return result;
				});

			// The type-argument list is tried before the argument list. Both begin with '(', and
			// CanMatchOfList accepts the first only when Of follows.
			primarySuffix.Production =
				((@dot + this.identifierOrKeyword["name"])
				> Build(m => new MemberAccess() { Name = Node<SimpleName>(m, "name") }))
				| (typeArgumentList["args"] > AstFrom("args"))
				| (argumentList["args"]
				> Build(m => {
					InvocationExpression invocation = new InvocationExpression();
					foreach (Argument arg in Children<Argument>(m, "args"))
						invocation.Arguments.Add(arg);
					return invocation;
				}));

			// "name := value" names the parameter
			argumentName.Production = (this.identifierOrKeyword["name"] + this.T(VBTokenId.ColonEquals)) > AstFrom("name");

			// Name is null for a positional argument; 'count := 3' gives Name count.
			argument.Production =
				(argumentName["name"].Optional() + expression["expr"])
				> Build(m => {
					SimpleName name = Node<SimpleName>(m, "name");
					return new Argument() { Name = (name != null ? name.Text : null), Expression = Node<Expression>(m, "expr") };
				});

			// '()' builds an empty list, so a call with no arguments still gets an
			// InvocationExpression.
			argumentList.Production =
				(@openParenthesis + (argument["first"] + ((@comma + argument["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest")).Optional() + @closeParenthesis)
				> Build(m => {
					DefaultAstNode list = new DefaultAstNode();
					foreach (Argument arg in Prepend(Node<Argument>(m, "first"), Children<Argument>(m, "rest")))
						list.Children.Add(arg);
					return list;
				});

			// Literals, parentheses, New, lambdas, casts and braces come before names, and a plain
			// name is last. Me, MyBase and MyClass all build the same InstanceExpression, so the
			// keyword used is not kept. A native type keyword used as a value, as in
			// 'Integer.MaxValue', keeps only the last part of its resolved name.
			primaryPrefix.Production =
				(literal["e"] > AstFrom("e"))
				| (parenthesizedExpression["e"] > AstFrom("e"))
				| (objectCreationExpression["e"] > AstFrom("e"))
				| (lambdaExpression["e"] > AstFrom("e"))
				| (castExpression["e"] > AstFrom("e"))
				| (collectionInitializer["e"] > AstFrom("e"))
				| ((@dot + this.identifierOrKeyword["name"]) > Build(m => new MemberAccess() { TargetExpression = new WithTargetExpression(), Name = Node<SimpleName>(m, "name") }))
				| (this.T(VBTokenId.Me) > Build(m => new InstanceExpression()))
				| (this.T(VBTokenId.MyBase) > Build(m => new InstanceExpression()))
				| (this.T(VBTokenId.MyClass) > Build(m => new InstanceExpression()))
				| (nativeType["type"] > Build(m => Node<QualifiedName>(m, "type").Identifiers.Last()))
				| (this.identifierOrContextualKeyword["name"] > AstFrom("name"));

			// Conversions and type operators
			castExpression.Production =
				((this.Alternation(VBTokenId.CType, VBTokenId.DirectCast, VBTokenId.TryCast)["kind"] + @openParenthesis + expression["expr"] + @comma + type["type"] + @closeParenthesis)
				> Build(m => {
					// CType and DirectCast both build CastExpression; only TryCast gets its own
					// node. 'CInt(x)' builds a CastExpression whose type comes from
					// CreateConversionType. 'TypeOf x Is T' reads x as a primary expression, so Is
					// is not taken by the comparison level.
					if (String.Equals(Value(Node(m, "kind")), "TryCast", StringComparison.OrdinalIgnoreCase))
						return new TryCastExpression() { ChildExpression = Node<Expression>(m, "expr"), Type = Node<QualifiedName>(m, "type") };
					return new CastExpression() { ChildExpression = Node<Expression>(m, "expr"), Type = Node<QualifiedName>(m, "type") };
				}))
				| ((this.Alternation(VBTokenId.CBool, VBTokenId.CByte, VBTokenId.CChar, VBTokenId.CDate, VBTokenId.CDbl, VBTokenId.CDec, VBTokenId.CInt,
					VBTokenId.CLng, VBTokenId.CObj, VBTokenId.CSByte, VBTokenId.CShort, VBTokenId.CSng, VBTokenId.CStr, VBTokenId.CUInt, VBTokenId.CULng,
					VBTokenId.CUShort)["kind"] + @openParenthesis + expression["expr"] + @closeParenthesis)
				> Build(m => new CastExpression() { ChildExpression = Node<Expression>(m, "expr"), Type = CreateConversionType(Value(Node(m, "kind"))) }))
				| ((this.T(VBTokenId.GetType) + @openParenthesis + type["type"] + @closeParenthesis)
				> Build(m => new TypeOfExpression() { Type = Node<QualifiedName>(m, "type") }))
				| ((this.T(VBTokenId.TypeOf) + primaryExpression["expr"] + this.T(VBTokenId.Is) + type["type"])
				> Build(m => new IsTypeOfExpression() { ChildExpression = Node<Expression>(m, "expr"), Type = Node<QualifiedName>(m, "type") }))
				| ((this.T(VBTokenId.AddressOf) + primaryExpression["expr"])
				> Build(m => new AddressOfExpression() { ChildExpression = Node<Expression>(m, "expr") }));

			// Single-line lambdas: "Function(x) x * 2" and "Sub(x) Print(x)"
			lambdaExpression.Production =
				((this.T(VBTokenId.Function) + parameterList["parameters"] + expression["body"])
				> Build(m => CreateLambda(m, new ReturnStatement() { Expression = Node<Expression>(m, "body") })))
				| ((this.T(VBTokenId.Sub) + parameterList["parameters"] + statementCore["body"])
				> Build(m => CreateLambda(m, Node<Statement>(m, "body"))));

			// The parentheses are kept as a node, so the grouping survives into the tree.
			parenthesizedExpression.Production =
				(@openParenthesis + expression["child"] + @closeParenthesis)
				> Build(m => new ParenthesizedExpression() { ChildExpression = Node<Expression>(m, "child") });

			// 'New List(Of Integer)(10) From {1, 2}' gives the type, one argument and a collection
			// initializer; the arguments and the initializer are both optional.
			objectCreationExpression.Production =
				(this.T(VBTokenId.New) + type["type"] + argumentList["args"].Optional() + creationInitializer["init"].Optional())
				> Build(m => {
					ObjectCreationExpression creation = new ObjectCreationExpression() { Type = Node<QualifiedName>(m, "type"), Initializer = Node<InitializerExpression>(m, "init") };
					foreach (Argument arg in Children<Argument>(m, "args"))
						creation.Arguments.Add(arg);
					return creation;
				});

			// "New T() {1, 2}" (an array), "New T From {1, 2}" (a collection) or "New T With {.A = 1}" (an object)
			creationInitializer.Production =
				(collectionInitializer["init"] > AstFrom("init"))
				| ((this.T(VBTokenId.From) + collectionInitializer["init"]) > AstFrom("init"))
				| ((this.T(VBTokenId.With) + objectInitializer["init"]) > AstFrom("init"));

			// '{}' builds an initializer with no items. The same production also serves a bare
			// '{1, 2}' as a primary expression.
			collectionInitializer.Production =
				(this.T(VBTokenId.OpenCurlyBrace) + (expression["first"] + ((@comma + expression["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest")).Optional()
					+ this.T(VBTokenId.CloseCurlyBrace))
				> Build(m => {
					InitializerExpression initializer = new InitializerExpression();
					foreach (Expression item in Prepend(Node<Expression>(m, "first"), Children<Expression>(m, "rest")))
						initializer.Initializers.Add(item);
					return initializer;
				});

			// Unlike a collection initializer, an object initializer needs at least one '.Name =
			// value' item.
			objectInitializer.Production =
				(this.T(VBTokenId.OpenCurlyBrace) + fieldInitializer["first"] + ((@comma + fieldInitializer["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest")
					+ this.T(VBTokenId.CloseCurlyBrace))
				> Build(m => {
					InitializerExpression initializer = new InitializerExpression();
					foreach (Expression item in Prepend(Node<Expression>(m, "first"), Children<Expression>(m, "rest")))
						initializer.Initializers.Add(item);
					return initializer;
				});

			// "[Key] .Name = value" assigns a member of the new object
			fieldInitializer.Production =
				(this.T(VBTokenId.Key).Optional() + @dot + this.identifierOrKeyword["name"] + @equality + expression["value"])
				> Build(m => new AssignmentExpression() {
					LeftExpression = new MemberAccess() { TargetExpression = new WithTargetExpression(), Name = Node<SimpleName>(m, "name") },
					Operator = OperatorKind.Unknown,
					RightExpression = Node<Expression>(m, "value")
				});

			// Every literal token, including True, False and Nothing, becomes a LiteralExpression
			// through CreateLiteral, which reads only the token text.
			literal.Production =
				this.Alternation(VBTokenId.StringLiteral, VBTokenId.CharacterLiteral, VBTokenId.DateLiteral, VBTokenId.IntegerLiteral,
					VBTokenId.LongLiteral, VBTokenId.SingleLiteral, VBTokenId.DoubleLiteral, VBTokenId.DecimalLiteral, VBTokenId.True,
					VBTokenId.False, VBTokenId.Nothing)
				> Build(m => CreateLiteral(Value(FirstToken(m))));

			#endregion

			// Any root setting other than Expression parses a whole compilation unit.
			this.Root = (options.RootNonTerminal == DotNetGrammarRootNonTerminal.Expression ? expression : compilationUnit);
		}

		#region Production helpers

		/// <summary>
		/// A tree construction node that builds the node of a production in code.
		/// </summary>
		private sealed class BuildTreeConstructionNode : TreeConstructionNodeBase {

			/// <summary>
			/// The delegate given to Build. It receives the labeled matches of one production and
			/// returns that production's node, which may be null.
			/// </summary>
			private Func<IAstNodeMatchCollection, IAstNode> build;

			internal BuildTreeConstructionNode(Func<IAstNodeMatchCollection, IAstNode> build) {
				this.build = build;
			}

			/// <summary>
			/// Nodes whose builder already set a start, such as those from SpanMatches or a
			/// non-empty Block, keep their range. Others get the match start and an end before any
			/// trailing terminators labeled "end", so 'Sub A ... End Sub' followed by two blank
			/// lines ends right after End Sub.
			/// </summary>
			public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
				IAstNode node = this.build(matches);
				// The node spans the matched text unless the builder set its range
				AstNodeBase nodeBase = node as AstNodeBase;
				if ((nodeBase != null) && (matches != null) && (nodeBase.StartOffset == null)) {
					nodeBase.StartOffset = matches.StartOffset;
					nodeBase.EndOffset = GetEndOffset(matches);
				}
				return node;
			}

			/// <summary>
			/// The builder is a delegate with no grammar text, so EBNF output shows it as "{code}".
			/// </summary>
			public override string ToEbnfString() {
				return "{code}";
			}

		}

		/// <summary>
		/// A tree construction node that puts a list of nodes into the parent production.
		/// </summary>
		private static IAstNode List(IEnumerable<IAstNode> nodes) {
			// The wrapper is a DefaultAstNode with no Value. CollectDescendants looks through such
			// nodes, which is how lists from nested productions flatten.
			DefaultAstNode list = new DefaultAstNode();
			foreach (IAstNode node in nodes)
				list.Children.Add(node);
			return list;
		}

		/// <summary>
		/// Wraps the delegate so it can follow '&gt;' in a production like any other tree
		/// construction node.
		/// </summary>
		private static ITreeConstructionNode Build(Func<IAstNodeMatchCollection, IAstNode> build) {
			return new BuildTreeConstructionNode(build);
		}

		/// <summary>
		/// In importsStatements, the "directives" node holds one list per Imports statement, and
		/// each list holds UsingDirective nodes. The walk returns all of them, depth-first and in
		/// source order.
		/// </summary>
		private static IEnumerable<T> Descendants<T>(IAstNodeMatchCollection matches, string label) where T : class, IAstNode {
			List<T> result = new List<T>();
			CollectDescendants(Node(matches, label), result);
			return result;
		}

		/// <summary>
		/// The walk stops at each match and does not look inside it, so an expression argument's
		/// own subexpressions are not collected. A DefaultAstNode is never returned, even when T is
		/// IAstNode, which is why Descendants&lt;IAstNode&gt; yields real nodes rather than list
		/// wrappers.
		/// </summary>
		private static void CollectDescendants<T>(IAstNode node, List<T> result) where T : class, IAstNode {
			if (node == null)
				return;
			T typed = node as T;
			if ((typed != null) && !(node is DefaultAstNode)) {
				result.Add(typed);
				return;
			}
			if (node.HasChildren) {
				foreach (IAstNode child in node.Children)
					CollectDescendants(child, result);
			}
		}

		/// <summary>
		/// Returns the node of the first matched token; an alternation wraps it in a node of its own.
		/// </summary>
		private static IAstNode FirstToken(IAstNodeMatchCollection matches) {
			// Each match's node is followed down its first children for as long as it has no
			// value, and the first node found with a value is the token. An alternation's node is
			// the token itself, while a production that contains the alternation sees a wrapper,
			// which this descent passes through. Returns null when no match carries a value.
			foreach (IAstNodeMatch match in matches) {
				IAstNode node = match.Node;
				while ((node != null) && (node.Value == null) && node.HasChildren)
					node = node.Children[0];
				if ((node != null) && (node.Value != null))
					return node;
			}
			return null;
		}

		/// <summary>
		/// Returns an empty string for a null node or a null value, so callers can compare text or
		/// change its case without a null check.
		/// </summary>
		private static string Value(IAstNode node) {
			return (node != null ? (node.Value ?? String.Empty) : String.Empty);
		}

		/// <summary>
		/// '[Class]' gives Class. Text shorter than two characters, or without both brackets, is
		/// kept as it is. The offsets are those of the token, brackets included.
		/// </summary>
		private static SimpleName CreateSimpleName(IAstNode tokenNode) {
			string text = Value(tokenNode);
			// An escaped identifier such as [Class] names Class
			if ((text.Length > 1) && (text[0] == '[') && (text[text.Length - 1] == ']'))
				text = text.Substring(1, text.Length - 2);
			return new SimpleName() { Text = text, StartOffset = tokenNode.StartOffset, EndOffset = tokenNode.EndOffset };
		}

		/// <summary>
		/// Returns the callback run when a declaration is complete: it takes the pending documentation comment and then
		/// applies the default access modifiers of the declaring type.
		/// </summary>
		private static ParserCallback Completed(ParserCallback applyDefaultAccessModifiers) {
			// The documentation comment is popped before the modifiers are applied, pairing with
			// the push that OnInitialize made when the declaration started.
			return state => {
				PopPendingDocumentationComment(state);
				applyDefaultAccessModifiers(state);
			};
		}

		/// <summary>
		/// Each block is its own NonTerminal, so a bad statement calls the recovery callback of its
		/// enclosing construct, such as ErrorBlockIf for If and Else blocks.
		/// </summary>
		private NonTerminal Block(string key, ParserErrorCallback onError) {
			NonTerminal block = new NonTerminal(key);
			block.Production =
				this.statement.OnError(onError).ZeroOrMore().SetLabel("statements")
				> Build(m => {
					BlockStatement blockNode = new BlockStatement();
					foreach (Statement statementNode in Children<Statement>(m, "statements"))
						blockNode.ChildStatements.Add(statementNode);
					// The block ends at its last statement, not at the keyword that follows it
					if (blockNode.ChildStatements.Count > 0) {
						// An empty block gets no range here; CreateNode then gives it the empty
						// match range.
						blockNode.StartOffset = m.StartOffset;
						blockNode.EndOffset = blockNode.ChildStatements[blockNode.ChildStatements.Count - 1].EndOffset;
					}
					return blockNode;
				});
			return block;
		}

		/// <summary>
		/// The inner Build runs once per operator and builds a node holding only the operator and
		/// the right operand; the outer Build folds those nodes. For 'a - b - c', first is a and
		/// rest holds (-, b) and (-, c), giving (a - b) - c. Each folded node's start moves to its
		/// left operand's start, while its end comes from CreateNode.
		/// </summary>
		private EbnfProduction BinaryLevel(NonTerminal operand, params int[] operatorIds) {
			return (operand["first"] + ((this.Alternation(operatorIds)["op"] + operand["right"]) > Build(m => {
				// The operator is kept in the node's value until the chain is folded
				BinaryOperatorExpression expr = new BinaryOperatorExpression() { RightExpression = Node<Expression>(m, "right") };
				expr.Operator = GetBinaryOperator(Value(Node(m, "op")));
				return expr;
			})).ZeroOrMore().SetLabel("rest"))
			> Build(m => {
				// Left-associative folding: a - b - c is (a - b) - c
				Expression result = Node<Expression>(m, "first");
				foreach (BinaryOperatorExpression expr in Children<BinaryOperatorExpression>(m, "rest")) {
					expr.LeftExpression = result;
					expr.StartOffset = result.StartOffset;
					result = expr;
				}
				return result;
			});
		}

		/// <summary>
		/// The first request for a token id builds the Terminal, with its key and an error alias
		/// made of the description in single quotes. Later requests return the cached terminal.
		/// </summary>
		private Terminal T(int tokenId) {
			Terminal terminal;
			if (!this.terminals.TryGetValue(tokenId, out terminal)) {
				string description = new VBTokenId().GetDescription(tokenId);
				terminal = new Terminal(tokenId, new VBTokenId().GetKey(tokenId)) { ErrorAlias = "'" + description + "'" };
				this.terminals.Add(tokenId, terminal);
			}
			return terminal;
		}

		private NonTerminal Alternation(params int[] tokenIds) {
			// The params overload forwards to the enumerable one, which does the caching.
			return this.Alternation((IEnumerable<int>)tokenIds);
		}

		private NonTerminal Alternation(IEnumerable<int> tokenIds) {
			// Ids 5 and 9 give the key "Tokens5_9". A later request with the same ids in the same
			// order returns the NonTerminal made the first time.
			int[] ids = tokenIds.ToArray();
			string key = "Tokens" + String.Join("_", ids.Select(id => id.ToString(CultureInfo.InvariantCulture)));
			NonTerminal nonTerminal;
			if (this.alternations.TryGetValue(key, out nonTerminal))
				return nonTerminal;
			nonTerminal = new NonTerminal(key);
			this.alternations.Add(key, nonTerminal);
			EbnfTerm term = null;
			// The terminals are joined with '|' in the order given, starting from the first.
			foreach (int id in ids) {
				EbnfTerm item = this.T(id).ToTerm();
				term = (term == null ? item : (term | item));
			}
			// The node of the matched token, with its text as value
			nonTerminal.Production = term > Build(m => FirstToken(m));
			return nonTerminal;
		}

		/// <summary>
		/// Letter case is ignored. 'Protected Friend' adds Family for Protected and then, because
		/// Family is set, FamilyOrAssembly for Friend; 'Friend Protected' reaches FamilyOrAssembly
		/// the other way round. MustInherit and MustOverride both give Abstract, NotOverridable and
		/// NotInheritable both give Final, Shared gives Static, and any other text adds nothing.
		/// </summary>
		private static Modifiers GetModifiers(IEnumerable<IAstNode> modifierNodes) {
			Modifiers modifiers = Modifiers.None;
			foreach (IAstNode node in modifierNodes) {
				switch (Value(node).ToUpperInvariant()) {
					case "PUBLIC":
						modifiers |= Modifiers.Public;
						break;
					case "PRIVATE":
						modifiers |= Modifiers.Private;
						break;
					case "FRIEND":
						modifiers |= ((modifiers & Modifiers.Family) == Modifiers.Family ? Modifiers.FamilyOrAssembly : Modifiers.Assembly);
						break;
					case "PROTECTED":
						modifiers |= ((modifiers & Modifiers.Assembly) == Modifiers.Assembly ? Modifiers.FamilyOrAssembly : Modifiers.Family);
						break;
					case "SHARED":
						modifiers |= Modifiers.Static;
						break;
					case "MUSTINHERIT":
					case "MUSTOVERRIDE":
						modifiers |= Modifiers.Abstract;
						break;
					case "OVERRIDABLE":
						modifiers |= Modifiers.Virtual;
						break;
					case "NOTOVERRIDABLE":
					case "NOTINHERITABLE":
						modifiers |= Modifiers.Final;
						break;
					case "OVERRIDES":
						modifiers |= Modifiers.Override;
						break;
				}
			}
			return modifiers;
		}

		private static IAstNode CreateMethod(IAstNodeMatchCollection matches, bool isFunction) {
			// "Sub New" declares a constructor
			SimpleName name = Node<SimpleName>(matches, "name");
			// Only a Sub named New, in any letter case, becomes a constructor; 'Function New'
			// stays a method. The constructor takes the parameters and statements but no type
			// parameters.
			if (!isFunction && (name != null) && String.Equals(name.Text, "New", StringComparison.OrdinalIgnoreCase)) {
				ConstructorDeclaration constructor = new ConstructorDeclaration() { Name = name, Body = new ConstructorBody() };
				foreach (ParameterDeclaration parameter in Children<ParameterDeclaration>(matches, "parameters"))
					constructor.Parameters.Add(parameter);
				BlockStatement constructorBody = Node<BlockStatement>(matches, "body");
				if (constructorBody != null) {
					foreach (Statement statement in constructorBody.ChildStatements)
						constructor.Body.Statements.Add(statement);
					SetOffsets(constructor.Body, constructorBody, Node(matches, "close"));
				}
				return constructor;
			}

			// The return type is set only for a Function. It is a ReturnTypeDeclaration whose Type
			// is null when no As clause was written.
			MethodDeclaration declaration = new MethodDeclaration() { Name = Node<SimpleName>(matches, "name") };
			if (isFunction)
				declaration.ReturnType = new ReturnTypeDeclaration() { Type = Node<QualifiedName>(matches, "returnType") };
			foreach (TypeParameter typeParameter in Children<TypeParameter>(matches, "typeParameters"))
				declaration.TypeParameters.Add(typeParameter);
			foreach (ParameterDeclaration parameter in Children<ParameterDeclaration>(matches, "parameters"))
				declaration.Parameters.Add(parameter);
			BlockStatement body = Node<BlockStatement>(matches, "body");
			// The method gets a body even when the block node is missing. When the block is
			// present, the body runs from the block's start to the start of End, so the closing
			// End Sub is not inside it.
			declaration.Body = new MethodBody();
			if (body != null) {
				foreach (Statement statement in body.ChildStatements)
					declaration.Body.Statements.Add(statement);
				SetOffsets(declaration.Body, body, Node(matches, "close"));
			}
			return declaration;
		}

		/// <summary>
		/// Makes a body span the node it was built from, such as the block of its statements; a member body runs on
		/// to the End keyword that closes it.
		/// </summary>
		private static void SetOffsets(IAstNode node, IAstNode from, IAstNode endKeyword = null) {
			// For a Sub whose statements begin on one line and whose End Sub begins later, the
			// body runs from the first statement up to, but not including, the End keyword.
			// Without an endKeyword, the node copies the source node's range.
			if ((node != null) && (from != null)) {
				node.StartOffset = from.StartOffset;
				node.EndOffset = (endKeyword != null ? endKeyword.StartOffset : from.EndOffset);
			}
		}

		/// <summary>
		/// Makes a node built by an inner production span the whole match, such as a declaration with its attributes
		/// and modifiers; a node that already has an end keeps it.
		/// </summary>
		private static IAstNode SpanMatches(IAstNode node, IAstNodeMatchCollection matches) {
			AstNodeBase nodeBase = node as AstNodeBase;
			if (nodeBase != null) {
				// The start is always replaced by the match start, even when the node already had
				// one.
				nodeBase.StartOffset = matches.StartOffset;
				nodeBase.EndOffset = (nodeBase.EndOffset ?? GetEndOffset(matches));
			}
			return node;
		}

		/// <summary>
		/// Returns where a match ends: a declaration ends before the line terminators labeled "end" that close it,
		/// so that it does not take in the start of the next member.
		/// </summary>
		private static int GetEndOffset(IAstNodeMatchCollection matches) {
			IAstNode end = Node(matches, "end");
			// Falls back to the match end when there is no "end" label or the labeled node has no
			// start offset.
			return ((end != null) && end.StartOffset.HasValue ? end.StartOffset.Value : matches.EndOffset);
		}

		private static SimpleName ApplyTypeArguments(SimpleName name, IAstNode typeArguments) {
			// Only QualifiedName children are copied, so a list from another production adds
			// nothing. The name is changed in place and returned, and null inputs pass through.
			if ((name != null) && (typeArguments != null) && typeArguments.HasChildren) {
				foreach (QualifiedName typeArgument in typeArguments.Children.OfType<QualifiedName>())
					name.TypeArguments.Add(typeArgument);
			}
			return name;
		}

		private static QualifiedName ApplyArrayRanks(QualifiedName type, IEnumerable<IAstNode> ranks) {
			// Each rank node's value is the count that arrayRankSpecifier wrote as text, read back
			// here as an integer. A null type drops the ranks.
			if (type != null) {
				foreach (IAstNode rank in ranks)
					type.ArrayRankSpecifiers.Add(Int32.Parse(Value(rank), CultureInfo.InvariantCulture));
			}
			return type;
		}

		/// <summary>
		/// Returns the type a conversion function such as <c>CInt</c> converts to.
		/// </summary>
		private static QualifiedName CreateConversionType(string function) {
			string keyword;
			// 'CInt' maps to the Integer keyword, which is then resolved the same way nativeType
			// resolves it. CObj and any function not listed fall to Object.
			switch (function.ToUpperInvariant()) {
				case "CBOOL": keyword = "Boolean"; break;
				case "CBYTE": keyword = "Byte"; break;
				case "CCHAR": keyword = "Char"; break;
				case "CDATE": keyword = "Date"; break;
				case "CDBL": keyword = "Double"; break;
				case "CDEC": keyword = "Decimal"; break;
				case "CINT": keyword = "Integer"; break;
				case "CLNG": keyword = "Long"; break;
				case "CSBYTE": keyword = "SByte"; break;
				case "CSHORT": keyword = "Short"; break;
				case "CSNG": keyword = "Single"; break;
				case "CSTR": keyword = "String"; break;
				case "CUINT": keyword = "UInteger"; break;
				case "CULNG": keyword = "ULong"; break;
				case "CUSHORT": keyword = "UShort"; break;
				default: keyword = "Object"; break;
			}
			QualifiedName name = new QualifiedName();
			foreach (string part in VBHelper.GetResolvedNativeType(keyword).Split('.'))
				name.Identifiers.Add(new SimpleName() { Text = part });
			return name;
		}

		private static LambdaExpression CreateLambda(IAstNodeMatchCollection matches, Statement body) {
			// A Function lambda gets one ReturnStatement holding its expression. A Sub lambda gets
			// its single statement, or no statements when none was built.
			LambdaExpression lambda = new LambdaExpression();
			foreach (ParameterDeclaration parameter in Children<ParameterDeclaration>(matches, "parameters"))
				lambda.Parameters.Add(parameter);
			if (body != null)
				lambda.Statements.Add(body);
			return lambda;
		}

		private static LiteralExpression CreateLiteral(string text) {
			// Matching uses an upper-cased copy, while values are cut from the original text.
			string upper = text.ToUpperInvariant();
			switch (upper) {
				case "TRUE":
					return new LiteralExpression() { Kind = LiteralExpressionKind.BooleanTrue };
				case "FALSE":
					return new LiteralExpression() { Kind = LiteralExpressionKind.BooleanFalse };
				case "NOTHING":
					return new LiteralExpression() { Kind = LiteralExpressionKind.Null };
			}
			// '"a""b"' gives the String a"b: the outer quotes are cut and each doubled quote
			// becomes one. '"x"c' ends with C after the closing quote, so it is a Character, three
			// characters are cut, and the value is x. Math.Max keeps the length from going below
			// zero for a lone quote.
			if (text.StartsWith("\"", StringComparison.Ordinal)) {
				bool isCharacter = upper.EndsWith("C", StringComparison.Ordinal) && !text.EndsWith("\"", StringComparison.Ordinal);
				string value = text.Substring(1, Math.Max(0, text.Length - (isCharacter ? 3 : 2))).Replace("\"\"", "\"");
				return new LiteralExpression() { Kind = (isCharacter ? LiteralExpressionKind.Character : LiteralExpressionKind.String), StringValue = value };
			}
			// Hex literals are checked before the real-number test, so hex digits such as E, F or
			// D are not read as real markers; the text is kept unconverted.
			if (upper.StartsWith("&H", StringComparison.Ordinal))
				return new LiteralExpression() { Kind = LiteralExpressionKind.HexInteger, StringValue = text };
			// '1.5', '1E3', '2R' and '3!' are Real. Text starting with '#' is excluded from this
			// test. Anything left over, such as '10' or '10L', is Integer, with its text kept.
			if ((upper.IndexOfAny(new char[] { '.', 'E', 'F', 'R', 'D', '!', '#', '@' }) >= 0) && !upper.StartsWith("#", StringComparison.Ordinal))
				return new LiteralExpression() { Kind = LiteralExpressionKind.Real, StringValue = text };
			return new LiteralExpression() { Kind = LiteralExpressionKind.Integer, StringValue = text };
		}

		private static OperatorKind GetBinaryOperator(string text) {
			// Keyword operators are compared after upper-casing, so 'mod' and 'Mod' both give
			// Modulus; unknown text gives Unknown.
			switch (text.ToUpperInvariant()) {
				case "+": return OperatorKind.Addition;
				case "-": return OperatorKind.Subtraction;
				case "*": return OperatorKind.Multiplication;
				case "/": return OperatorKind.Division;
				case "\\": return OperatorKind.IntegerDivision;
				case "MOD": return OperatorKind.Modulus;
				case "^": return OperatorKind.Exponentiation;
				case "&": return OperatorKind.StringConcatenation;
				case "AND": return OperatorKind.BitwiseAnd;
				case "ANDALSO": return OperatorKind.ConditionalAnd;
				case "OR": return OperatorKind.BitwiseOr;
				case "ORELSE": return OperatorKind.ConditionalOr;
				case "XOR": return OperatorKind.ExclusiveOr;
				case "=": return OperatorKind.ValueEquality;
				case "<>": return OperatorKind.ValueInequality;
				case "IS": return OperatorKind.ReferenceEquality;
				case "ISNOT": return OperatorKind.ReferenceInequality;
				case "<": return OperatorKind.LessThan;
				case "<=": return OperatorKind.LessThanOrEqual;
				case ">": return OperatorKind.GreaterThan;
				case ">=": return OperatorKind.GreaterThanOrEqual;
				case "LIKE": return OperatorKind.WildcardPatternMatch;
				case "<<": return OperatorKind.LeftShift;
				case ">>": return OperatorKind.RightShift;
			}
			return OperatorKind.Unknown;
		}

		/// <summary>
		/// '&amp;=' drops its last character to give '&amp;', StringConcatenation, and '&lt;&lt;='
		/// gives '&lt;&lt;', LeftShift. This assumes every compound operator ends in a single '='
		/// character.
		/// </summary>
		private static OperatorKind GetAssignmentOperator(string text) {
			// "x += 1" assigns with the binary operator; plain "=" has none (Unknown)
			return (text == "=" ? OperatorKind.Unknown : GetBinaryOperator(text.Substring(0, text.Length - 1)));
		}

		/// <summary>
		/// Returns whether a <c>(Of ...)</c> list follows.
		/// </summary>
		private static bool CanMatchOfList(IParserState state) {
			// '(Of T)' passes; '(1)' and '()' do not, so they stay argument lists or ranks.
			return state.TokenReader.AreNext(VBTokenId.OpenParenthesis, VBTokenId.Of);
		}

		private static bool CanMatchElseIf(IParserState state) {
			// Accepts ElseIf, or Else followed by If; a bare Else is left for the else clause.
			return ((state.TokenReader.LookAheadToken.Id == VBTokenId.ElseIf) || state.TokenReader.AreNext(VBTokenId.Else, VBTokenId.If));
		}

		private bool CanMatchImportsAlias(IParserState state) {
			// Needs a name at the current token and '=' as the second look-ahead token. 'Imports
			// IO = System.IO' passes; 'Imports System.IO' fails at the dot.
			return (this.identifierOrContextualKeyword.CanMatch(state) && (state.TokenReader.GetLookAheadToken(2).Id == VBTokenId.Equality));
		}

		#endregion

	}

}
