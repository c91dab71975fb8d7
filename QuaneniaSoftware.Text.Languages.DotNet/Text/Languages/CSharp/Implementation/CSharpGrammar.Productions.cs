/*
 * Builds the C# grammar inside one constructor: it first creates every named non-terminal, then
 * gives each one a production made of terminals, other non-terminals and labelled parts, and
 * attaches a builder that turns a successful match into a node of the .NET syntax tree. Builders
 * read their labelled parts through Node, Children and Text, so a label written in a production
 * must be spelled the same way in its builder. Inner matches are built before the builders that
 * read them, so an outer builder gets finished child nodes and only fills in parents, targets,
 * flags and offsets. Several alternatives that begin with the same tokens are told apart by
 * CanMatchCallback predicates set when the non-terminals are created. The options given to the
 * constructor choose whether a whole compilation unit or a single expression is the root.
 */
namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {
	using QuaneniaSoftware.Text.Languages.DotNet.Ast;
	using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
	using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Parsing.Implementation;
	using QuaneniaSoftware.Text.Parsing.LLParser;
	using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;

	// The productions of the C# grammar. They build the nodes of the .NET syntax tree; where a node is put together from
	// several matched parts, a small builder (see Build) does it in code.
	public partial class CSharpGrammar {

		/// <summary>
		/// Kept in a field, unlike the other non-terminals, which are locals of the constructor;
		/// the productions below reach it through this and reuse it wherever a plain name or a
		/// contextual keyword used as a name is allowed.
		/// </summary>
		private NonTerminal identifierOrContextualKeyword;
		private Dictionary<int, Terminal> terminals = new Dictionary<int, Terminal>();

		/// <summary>
		/// Initializes a new instance of <see cref="CSharpGrammar"/> with the specified options.
		/// </summary>
		/// <param name="options">The <see cref="CSharpGrammarOptions"/> the grammar is built with.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		public CSharpGrammar(CSharpGrammarOptions options) : base("C#") {
			// Only RootNonTerminal is read from the options, at the very end, but the check comes
			// first so that nothing is built for a null argument.
			if (options == null)
				throw new ArgumentNullException("options");

			#region Non-terminals

			// Every non-terminal is created before any production is assigned, because productions
			// refer to one another recursively (a type argument holds a type, a block holds
			// statements, an expression holds lambdas with blocks), so each object has to exist
			// before it can be used inside another production.
			var compilationUnit = new NonTerminal("CompilationUnit");
			var usingDirectiveSection = new NonTerminal("UsingDirectiveSection");
			var usingDirective = new NonTerminal("UsingDirective");
			// A using directive may begin with "Name =" or go straight to the imported name, and
			// both start with an identifier, so the alias part is only tried when IsUsingAlias
			// allows it.
			var usingAlias = new NonTerminal("UsingAlias") { CanMatchCallback = this.IsUsingAlias };
			var namespaceDeclaration = new NonTerminal("NamespaceDeclaration");
			var namespaceMemberDeclaration = new NonTerminal("NamespaceMemberDeclaration");
			var typeDeclaration = new NonTerminal("TypeDeclaration");
			var classDeclaration = new NonTerminal("ClassDeclaration");
			var structDeclaration = new NonTerminal("StructDeclaration");
			var interfaceDeclaration = new NonTerminal("InterfaceDeclaration");
			var enumDeclaration = new NonTerminal("EnumDeclaration");
			var enumMemberDeclaration = new NonTerminal("EnumMemberDeclaration");
			var delegateDeclaration = new NonTerminal("DelegateDeclaration");
			var typeParameterList = new NonTerminal("TypeParameterList");
			var typeParameter = new NonTerminal("TypeParameter");
			var typeParameterConstraintsClause = new NonTerminal("TypeParameterConstraintsClause");
			var typeParameterConstraint = new NonTerminal("TypeParameterConstraint");
			var baseTypeList = new NonTerminal("BaseTypeList");
			var classBody = new NonTerminal("ClassBody");
			var classMemberDeclaration = new NonTerminal("ClassMemberDeclaration");
			// Constructors, methods, properties and indexers can all begin with a name or a type,
			// so each of these class-member forms is gated by its own predicate; fields carry no
			// predicate and serve as the fallback in ClassMemberDeclarationCore.
			var constructorDeclaration = new NonTerminal("ConstructorDeclaration") { CanMatchCallback = this.IsConstructorDeclaration };
			var methodDeclaration = new NonTerminal("MethodDeclaration") { CanMatchCallback = this.IsMethodDeclaration };
			var propertyDeclaration = new NonTerminal("PropertyDeclaration") { CanMatchCallback = this.IsPropertyDeclaration };
			var indexerDeclaration = new NonTerminal("IndexerDeclaration") { CanMatchCallback = this.IsIndexerDeclaration };
			var fieldDeclaration = new NonTerminal("FieldDeclaration");
			var eventDeclaration = new NonTerminal("EventDeclaration");
			var accessorDeclaration = new NonTerminal("AccessorDeclaration");
			var interfaceBody = new NonTerminal("InterfaceBody");
			var interfaceMemberDeclaration = new NonTerminal("InterfaceMemberDeclaration");
			// Interface methods are told apart from interface properties by the same predicate
			// that class methods use.
			var interfaceMethodDeclaration = new NonTerminal("InterfaceMethodDeclaration") { CanMatchCallback = this.IsMethodDeclaration };
			var interfacePropertyDeclaration = new NonTerminal("InterfacePropertyDeclaration");
			var interfaceEventDeclaration = new NonTerminal("InterfaceEventDeclaration");
			var interfaceAccessorDeclaration = new NonTerminal("InterfaceAccessorDeclaration");
			var accessorName = new NonTerminal("AccessorName");
			var parameterList = new NonTerminal("ParameterList");
			var parameter = new NonTerminal("Parameter");
			var parameterModifier = new NonTerminal("ParameterModifier");
			var attributeSection = new NonTerminal("AttributeSection");
			// Called without this, like IsRankSpecifier, IsYieldStatement and a few others below,
			// so those predicates may be static members.
			var attributeTarget = new NonTerminal("AttributeTarget") { CanMatchCallback = IsAttributeTarget };
			// A global attribute section has exactly the same shape as an ordinary one, so only
			// its predicate separates an assembly-level section from the attributes of the first
			// type declaration.
			var globalAttributeSection = new NonTerminal("GlobalAttributeSection") { CanMatchCallback = this.IsGlobalAttributeSection };
			var attribute = new NonTerminal("Attribute");
			var attributeArgument = new NonTerminal("AttributeArgument");
			var modifier = new NonTerminal("Modifier");
			// An explicit interface prefix ("IList<T>.") and the member name that follows it both
			// start with a name, so each prefix segment is only consumed when
			// IsExplicitInterfacePrefix says a dot and another name follow.
			var explicitInterfacePrefix = new NonTerminal("ExplicitInterfacePrefix") { CanMatchCallback = this.IsExplicitInterfacePrefix };
			// The name-level non-terminals (MemberName, SimpleName, QualifiedName and
			// IdentifierOrContextualKeyword) share the ErrorAlias "Identifier", and the type-level
			// ones share "Type".
			var memberName = new NonTerminal("MemberName") { ErrorAlias = "Identifier" };
			var simpleName = new NonTerminal("SimpleName") { ErrorAlias = "Identifier" };
			var returnType = new NonTerminal("ReturnType") { ErrorAlias = "Type" };
			var type = new NonTerminal("Type") { ErrorAlias = "Type" };
			var namedType = new NonTerminal("NamedType") { ErrorAlias = "Type" };
			var typeNameSegment = new NonTerminal("TypeNameSegment");
			var typeArgumentList = new NonTerminal("TypeArgumentList");
			var nativeType = new NonTerminal("NativeType");
			var typeSuffix = new NonTerminal("TypeSuffix");
			// Array ranks ("[,]") and bracketed sizes or element-access arguments ("[n]") all
			// start with '[', so a rank specifier is only tried where IsRankSpecifier allows it.
			var rankSpecifier = new NonTerminal("RankSpecifier") { CanMatchCallback = IsRankSpecifier };
			var qualifiedName = new NonTerminal("QualifiedName") { ErrorAlias = "Identifier" };
			var variableDeclarator = new NonTerminal("VariableDeclarator");
			var variableInitializer = new NonTerminal("VariableInitializer") { ErrorAlias = "Expression" };
			var arrayInitializer = new NonTerminal("ArrayInitializer");
			var baseType = new NonTerminal("BaseType");
			var typeDeclarationCore = new NonTerminal("TypeDeclarationCore");
			var classMemberDeclarationCore = new NonTerminal("ClassMemberDeclarationCore");
			var interfaceMemberDeclarationCore = new NonTerminal("InterfaceMemberDeclarationCore");
			var methodBody = new NonTerminal("MethodBody");
			var eventTail = new NonTerminal("EventTail");
			var interfacePropertyName = new NonTerminal("InterfacePropertyName");
			var gotoTarget = new NonTerminal("GotoTarget");
			var yieldTail = new NonTerminal("YieldTail");
			var baseAccessTail = new NonTerminal("BaseAccessTail");
			var lambdaParameters = new NonTerminal("LambdaParameters");
			var objectCreationTail = new NonTerminal("ObjectCreationTail");
			var objectCreationTarget = new NonTerminal("ObjectCreationTarget");
			var operatorDeclaration = new NonTerminal("OperatorDeclaration") { CanMatchCallback = this.IsOperatorDeclaration };
			var conversionOperatorDeclaration = new NonTerminal("ConversionOperatorDeclaration");
			var overloadableOperator = new NonTerminal("OverloadableOperator");
			var queryExpression = new NonTerminal("QueryExpression") { CanMatchCallback = this.IsQueryExpression };
			var fromClause = new NonTerminal("FromClause");
			var rangeVariable = new NonTerminal("RangeVariable");
			var typedRangeVariable = new NonTerminal("TypedRangeVariable") { CanMatchCallback = this.IsTypedRangeVariable };
			var queryBodyClause = new NonTerminal("QueryBodyClause");
			var letClause = new NonTerminal("LetClause");
			var whereClause = new NonTerminal("WhereClause");
			var joinClause = new NonTerminal("JoinClause");
			var orderbyClause = new NonTerminal("OrderbyClause");
			var ordering = new NonTerminal("Ordering");
			var selectOrGroupClause = new NonTerminal("SelectOrGroupClause");
			this.identifierOrContextualKeyword = new NonTerminal("IdentifierOrContextualKeyword") { ErrorAlias = "Identifier" };

			var block = new NonTerminal("Block");
			var statement = new NonTerminal("Statement");
			var embeddedStatement = new NonTerminal("EmbeddedStatement") { ErrorAlias = "Statement" };
			// A local declaration and an expression statement can both start with a name ("a b;"
			// against "a.b();"), so IsLocalVariableDeclaration decides which one a statement is.
			var localVariableDeclaration = new NonTerminal("LocalVariableDeclaration") { CanMatchCallback = this.IsLocalVariableDeclaration };
			var localConstantDeclaration = new NonTerminal("LocalConstantDeclaration");
			var localVariableType = new NonTerminal("LocalVariableType");
			// "var" is also among the contextual keywords accepted as a name, so without this
			// predicate it could be read either as the implicit type or as a type called var;
			// LocalVariableType tries this non-terminal first.
			var varType = new NonTerminal("VarType") { CanMatchCallback = this.CanMatchVarType };
			// A label ("name:") and an expression statement both begin with a name, so a labelled
			// statement is only tried when IsLabeledStatement agrees.
			var labeledStatement = new NonTerminal("LabeledStatement") { CanMatchCallback = this.IsLabeledStatement };
			var expressionStatement = new NonTerminal("ExpressionStatement");
			var emptyStatement = new NonTerminal("EmptyStatement");
			var ifStatement = new NonTerminal("IfStatement");
			var whileStatement = new NonTerminal("WhileStatement");
			var doStatement = new NonTerminal("DoStatement");
			var forStatement = new NonTerminal("ForStatement");
			var forInitializer = new NonTerminal("ForInitializer");
			// A for initializer reuses the local-declaration predicate so that "int i = 0" becomes
			// a declaration while "i = 0" stays an expression.
			var forVariableDeclaration = new NonTerminal("ForVariableDeclaration") { CanMatchCallback = this.IsLocalVariableDeclaration };
			var foreachStatement = new NonTerminal("ForeachStatement");
			var returnStatement = new NonTerminal("ReturnStatement");
			var breakStatement = new NonTerminal("BreakStatement");
			var continueStatement = new NonTerminal("ContinueStatement");
			var gotoStatement = new NonTerminal("GotoStatement");
			var throwStatement = new NonTerminal("ThrowStatement");
			var tryStatement = new NonTerminal("TryStatement");
			var catchClause = new NonTerminal("CatchClause");
			var switchStatement = new NonTerminal("SwitchStatement");
			var switchSection = new NonTerminal("SwitchSection");
			var switchLabel = new NonTerminal("SwitchLabel");
			var usingStatement = new NonTerminal("UsingStatement");
			var lockStatement = new NonTerminal("LockStatement");
			// "yield" is a contextual keyword and also a valid name, so a yield statement is only
			// tried when IsYieldStatement recognises one.
			var yieldStatement = new NonTerminal("YieldStatement") { CanMatchCallback = IsYieldStatement };
			// "checked" and "unchecked" start both a statement with a block and an expression in
			// parentheses, so these predicates pick the statement form.
			var checkedStatement = new NonTerminal("CheckedStatement") { CanMatchCallback = IsCheckedStatement };
			var uncheckedStatement = new NonTerminal("UncheckedStatement") { CanMatchCallback = IsUncheckedStatement };
			var unsafeStatement = new NonTerminal("UnsafeStatement");

			var expression = new NonTerminal("Expression") { ErrorAlias = "Expression" };
			var assignmentOperator = new NonTerminal("AssignmentOperator");
			var conditionalExpression = new NonTerminal("ConditionalExpression");
			var nullCoalescingExpression = new NonTerminal("NullCoalescingExpression");
			var conditionalOrExpression = new NonTerminal("ConditionalOrExpression");
			var conditionalAndExpression = new NonTerminal("ConditionalAndExpression");
			var inclusiveOrExpression = new NonTerminal("InclusiveOrExpression");
			var exclusiveOrExpression = new NonTerminal("ExclusiveOrExpression");
			var andExpression = new NonTerminal("AndExpression");
			var equalityExpression = new NonTerminal("EqualityExpression");
			var relationalExpression = new NonTerminal("RelationalExpression");
			var shiftExpression = new NonTerminal("ShiftExpression");
			// A right shift is written as two '>' tokens, which could also be the closing brackets
			// of two nested type-argument lists, so the shift operator is gated by
			// IsShiftOperator.
			var shiftOperator = new NonTerminal("ShiftOperator") { CanMatchCallback = IsShiftOperator };
			var additiveExpression = new NonTerminal("AdditiveExpression");
			var multiplicativeExpression = new NonTerminal("MultiplicativeExpression");
			var unaryExpression = new NonTerminal("UnaryExpression");
			// "await" is a contextual keyword and may also be a plain name, so an await expression
			// is only tried when IsAwaitExpression agrees.
			var awaitExpression = new NonTerminal("AwaitExpression") { CanMatchCallback = IsAwaitExpression };
			// "(T)x" and "(a)" both start with a parenthesised part, so IsCastExpression decides
			// whether UnaryExpression takes the cast alternative.
			var castExpression = new NonTerminal("CastExpression") { CanMatchCallback = this.IsCastExpression };
			var primaryExpression = new NonTerminal("PrimaryExpression");
			var primaryPrefix = new NonTerminal("PrimaryPrefix");
			var primarySuffix = new NonTerminal("PrimarySuffix");
			var argumentList = new NonTerminal("ArgumentList");
			var argument = new NonTerminal("Argument");
			// A named argument begins "name:", which otherwise starts an ordinary expression, so
			// the name is only consumed when IsNamedArgument allows it.
			var argumentName = new NonTerminal("ArgumentName") { CanMatchCallback = this.IsNamedArgument };
			var literal = new NonTerminal("Literal");
			var simpleNameExpression = new NonTerminal("SimpleNameExpression");
			var aliasQualifiedName = new NonTerminal("AliasQualifiedName") { CanMatchCallback = this.IsAliasQualifiedName };
			// "F<int>(x)" and "a < b" both continue a name with '<', so type arguments after a
			// name in an expression are only read when IsGenericTypeArguments agrees.
			var genericTypeArguments = new NonTerminal("GenericTypeArguments") { CanMatchCallback = this.IsGenericTypeArguments };
			var parenthesizedExpression = new NonTerminal("ParenthesizedExpression");
			var objectCreationExpression = new NonTerminal("ObjectCreationExpression");
			var objectOrCollectionInitializer = new NonTerminal("ObjectOrCollectionInitializer");
			var typeofExpression = new NonTerminal("TypeofExpression");
			var typeofType = new NonTerminal("TypeofType");
			// "typeof(List<>)" needs the open form with empty or comma-only brackets, tried before
			// an ordinary type when IsUnboundTypeName agrees.
			var unboundTypeName = new NonTerminal("UnboundTypeName") { CanMatchCallback = this.IsUnboundTypeName };
			// "default" starts a switch label, a goto target and a default(T) expression, so the
			// expression form is gated by IsDefaultValueExpression.
			var defaultValueExpression = new NonTerminal("DefaultValueExpression") { CanMatchCallback = IsDefaultValueExpression };
			var sizeofExpression = new NonTerminal("SizeofExpression");
			var checkedExpression = new NonTerminal("CheckedExpression");
			var uncheckedExpression = new NonTerminal("UncheckedExpression");
			// A lambda can begin with a name or a parenthesis just like other expressions, so
			// Expression only tries it when IsLambdaExpression agrees.
			var lambdaExpression = new NonTerminal("LambdaExpression") { CanMatchCallback = this.IsLambdaExpression };
			var lambdaParameter = new NonTerminal("LambdaParameter");
			var lambdaParameterCore = new NonTerminal("LambdaParameterCore");
			var typedLambdaParameter = new NonTerminal("TypedLambdaParameter") { CanMatchCallback = this.IsTypedLambdaParameter };
			var lambdaBody = new NonTerminal("LambdaBody");
			var anonymousMethodExpression = new NonTerminal("AnonymousMethodExpression");
			var nativeTypeExpression = new NonTerminal("NativeTypeExpression");

			#endregion

			#region Terminals

			// The terminals used most often are fetched once into locals; the rest are obtained
			// inline where they appear. The @ prefixes are plain C# verbatim-identifier marks and
			// do not change the names.
			var @identifier = this.T(CSharpTokenId.Identifier);
			var @openCurlyBracket = this.T(CSharpTokenId.OpenCurlyBracket);
			var @closeCurlyBracket = this.T(CSharpTokenId.CloseCurlyBracket);
			var @openParenthesis = this.T(CSharpTokenId.OpenParenthesis);
			var @closeParenthesis = this.T(CSharpTokenId.CloseParenthesis);
			var @openSquareBracket = this.T(CSharpTokenId.OpenSquareBracket);
			var @closeSquareBracket = this.T(CSharpTokenId.CloseSquareBracket);
			var @semiColon = this.T(CSharpTokenId.SemiColon);
			var @comma = this.T(CSharpTokenId.Comma);
			var @dot = this.T(CSharpTokenId.Dot);
			var @colon = this.T(CSharpTokenId.Colon);
			var @doubleColon = this.T(CSharpTokenId.DoubleColon);
			var @question = this.T(CSharpTokenId.Question);
			var @assignment = this.T(CSharpTokenId.Assignment);
			var @lambda = this.T(CSharpTokenId.Lambda);
			var @lessThan = this.T(CSharpTokenId.LessThan);
			var @greaterThan = this.T(CSharpTokenId.GreaterThan);

			#endregion

			#region Names and types

			// Contextual keywords are names wherever no construct claims them
			this.identifierOrContextualKeyword.Production = this.Alternation(
				CSharpTokenId.Identifier, CSharpTokenId.Add, CSharpTokenId.Alias, CSharpTokenId.Ascending, CSharpTokenId.Async, CSharpTokenId.Await,
				CSharpTokenId.By, CSharpTokenId.Descending, CSharpTokenId.Dynamic, CSharpTokenId.EqualsKeyword, CSharpTokenId.From, CSharpTokenId.Get,
				CSharpTokenId.Global, CSharpTokenId.Group, CSharpTokenId.Into, CSharpTokenId.Join, CSharpTokenId.Let, CSharpTokenId.On,
				CSharpTokenId.Orderby, CSharpTokenId.Partial, CSharpTokenId.Remove, CSharpTokenId.Select, CSharpTokenId.Set, CSharpTokenId.Var,
				CSharpTokenId.Where, CSharpTokenId.Yield)["name"]
				> Build(m => new SimpleName() { Text = Text(m, "name") });

			// Passes the SimpleName built by IdentifierOrContextualKeyword through unchanged.
			simpleName.Production = this.identifierOrContextualKeyword["name"] > AstFrom("name");

			// A member name may be qualified by the interface it implements explicitly ("IDisposable.Dispose")
			explicitInterfacePrefix.Production = (typeNameSegment["segment"] + @dot) > AstFrom("segment");

			// The interface an explicit implementation names ("IList<T>.Add") is skipped; the member keeps its own name
			memberName.Production =
				(explicitInterfacePrefix.ZeroOrMore() + simpleName["name"])
				> Build(m => Node<SimpleName>(m, "name"));

			// For "A.B.C", first is A and rest yields B and C, so CreateQualifiedName receives the
			// sequence A, B, C as a name that is neither global-qualified nor aliased.
			qualifiedName.Production =
				(simpleName["first"] + ((@dot + simpleName["part"]) > AstFrom("part")).ZeroOrMore().SetLabel("rest"))
				> Build(m => CreateQualifiedName(false, null, new SimpleName[] { Node<SimpleName>(m, "first") }.Concat(Children<SimpleName>(m, "rest"))));

			// Builds a list node whose children are the types between '<' and '>'; for "<int,
			// string>" the children are int then string. Builders that read the args label through
			// Children receive these types.
			typeArgumentList.Production =
				(@lessThan + type["first"] + ((@comma + type["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest") + @greaterThan)
				> Build(m => List(new IAstNode[] { Node(m, "first") }.Concat(Children<QualifiedName>(m, "rest"))));

			// Adds type arguments to the SimpleName built for the identifier itself, so
			// "List<int>" becomes one SimpleName List carrying int in TypeArguments; with no '<'
			// the name is returned as it is.
			typeNameSegment.Production =
				(this.identifierOrContextualKeyword["name"] + typeArgumentList["args"].Optional())
				> Build(m => {
					SimpleName name = Node<SimpleName>(m, "name");
					foreach (QualifiedName typeArgument in Children<QualifiedName>(m, "args"))
						name.TypeArguments.Add(typeArgument);
					return name;
				});

			// A "::" makes the first segment an alias: "global::System.String" gives a
			// global-qualified name with identifiers System and String and no alias, and
			// "X::Foo.Bar" gives alias X with identifiers Foo and Bar. Without "::", the first
			// segment is just the first identifier. The global check compares text, because
			// "global" is matched as a contextual keyword.
			namedType.Production =
				(typeNameSegment["first"] + (@doubleColon + typeNameSegment["aliased"]).Optional()
					+ ((@dot + typeNameSegment["part"]) > AstFrom("part")).ZeroOrMore().SetLabel("rest"))
				> Build(m => {
					SimpleName first = Node<SimpleName>(m, "first");
					SimpleName aliased = Node<SimpleName>(m, "aliased");
					if (aliased == null)
						return CreateQualifiedName(false, null, new SimpleName[] { first }.Concat(Children<SimpleName>(m, "rest")));
					bool isGlobal = (first.Text == "global");
					return CreateQualifiedName(isGlobal, (isGlobal ? null : first.Text), new SimpleName[] { aliased }.Concat(Children<SimpleName>(m, "rest")));
				});

			// CreateNativeType receives the keyword text, for example "int" or "void"; Type and
			// BaseType read its result as a QualifiedName.
			nativeType.Production = this.Alternation(
				CSharpTokenId.Bool, CSharpTokenId.Byte, CSharpTokenId.Char, CSharpTokenId.Decimal, CSharpTokenId.Double, CSharpTokenId.Float,
				CSharpTokenId.Int, CSharpTokenId.Long, CSharpTokenId.Object, CSharpTokenId.SByte, CSharpTokenId.Short, CSharpTokenId.String,
				CSharpTokenId.UInt, CSharpTokenId.ULong, CSharpTokenId.UShort, CSharpTokenId.Void)["keyword"]
				> Build(m => CreateNativeType(Text(m, "keyword")));

			// '?' (nullable), '*' (pointer) and '[' ','* ']' (array rank)
			typeSuffix.Production =
				(@question > Ast("?"))
				| (this.T(CSharpTokenId.Multiplication) > Ast("*"))
				| (rankSpecifier["rank"] > AstFrom("rank"));

			// Encodes a rank as '[' followed by the dimension count: "[]" gives "[1" and "[,,]"
			// gives "[3". The invariant culture keeps the digits the same whatever the current
			// culture is.
			rankSpecifier.Production =
				(@openSquareBracket + @comma.ZeroOrMore().SetLabel("commas") + @closeSquareBracket)
				> Build(m => new DefaultAstNode() { Value = "[" + (1 + Children<IAstNode>(m, "commas").Count()).ToString(System.Globalization.CultureInfo.InvariantCulture) });

			// Type reads the result as a QualifiedName, so both alternatives have to produce one.
			baseType.Production =
				(nativeType["type"] > AstFrom("type"))
				| (namedType["type"] > AstFrom("type"));

			// Suffixes reach ApplyTypeSuffixes in source order, so "int?[]" passes "?" then "[1"
			// and "int[][,]" passes "[1" then "[2".
			type.Production =
				(baseType["type"] + typeSuffix.ZeroOrMore().SetLabel("suffixes"))
				> Build(m => ApplyTypeSuffixes(Node<QualifiedName>(m, "type"), Children<IAstNode>(m, "suffixes")));

			// Only wraps the type; "void" needs no special case because it is listed among the
			// native type keywords.
			returnType.Production =
				type["type"] > Build(m => new ReturnTypeDeclaration() { Type = Node<QualifiedName>(m, "type") });

			#endregion

			#region Compilation unit and namespaces

			// AddMembers gets the whole match, so it can see the usings, attributes and members
			// labels together.
			compilationUnit.Production =
				(usingDirectiveSection["usings"].Optional() + globalAttributeSection.ZeroOrMore().SetLabel("attributes")
					+ namespaceMemberDeclaration.ZeroOrMore().SetLabel("members"))
				> Build(m => {
					CompilationUnit unit = new CompilationUnit();
					AddMembers(unit.Members, m);
					return unit;
				});

			// OneOrMore means a section is never empty; when a file has no using directives the
			// Optional in CompilationUnit and NamespaceDeclaration leaves the usings label
			// unmatched instead.
			usingDirectiveSection.Production =
				usingDirective.OneOrMore().SetLabel("directives")
				> Build(m => {
					UsingDirectiveSection section = new UsingDirectiveSection();
					foreach (UsingDirective directive in Children<UsingDirective>(m, "directives"))
						section.Directives.Add(directive);
					return section;
				});

			// Only the alias name is kept; the '=' is matched and dropped.
			usingAlias.Production =
				(this.identifierOrContextualKeyword["alias"] + @assignment) > AstFrom("alias");

			// Alias is null for "using System.Text;" and "X" for "using X = System.Text;". The
			// imported name uses NamedType, so "using global::System;" is accepted as well.
			usingDirective.Production =
				(this.T(CSharpTokenId.Using) + usingAlias["alias"].Optional() + namedType["name"] + @semiColon)
				> Build(m => {
					SimpleName alias = Node<SimpleName>(m, "alias");
					return new UsingDirective() { Alias = (alias != null ? alias.Text : null), Name = Node<QualifiedName>(m, "name") };
				});

			// The braces are labelled so that SetOffsets can take the body's span from them. A
			// trailing ';' after the closing brace is accepted and produces nothing.
			namespaceDeclaration.Production =
				(this.T(CSharpTokenId.Namespace) + qualifiedName["name"]
					+ @openCurlyBracket["open"] + usingDirectiveSection["usings"].Optional() + namespaceMemberDeclaration.ZeroOrMore().SetLabel("members") + @closeCurlyBracket["close"]
					+ @semiColon.Optional())
				> Build(m => {
					// As with the compilation unit, AddMembers reads the usings and members labels
					// straight from the match.
					NamespaceBody body = new NamespaceBody();
					AddMembers(body.Members, m);
					SetOffsets(body, m, "open", "close");
					return new NamespaceDeclaration() { Name = Node<QualifiedName>(m, "name"), Body = body };
				});

			// Namespace members are either nested namespaces or type declarations; no other member
			// kinds are accepted at this level.
			namespaceMemberDeclaration.Production =
				(namespaceDeclaration["member"] > AstFrom("member"))
				| (typeDeclaration["member"] > AstFrom("member"));

			#endregion

			#region Types

			attributeArgument.Production =
				expression["expr"]
				> Build(m => {
					// "Name = value" is parsed as an assignment and taken apart here
					Expression expr = Node<Expression>(m, "expr");
					// "[Obsolete("x", Error = true)]" gives a first argument with no name and
					// expression "x", and a second argument named Error whose expression is true.
					// Only an assignment whose left side is a SimpleName is split; every other
					// expression, including other assignments, stays whole with no name.
					AssignmentExpression assignment = expr as AssignmentExpression;
					SimpleName name = (assignment != null ? assignment.LeftExpression as SimpleName : null);
					if (name != null)
						return new AttributeArgument() { Name = name.Text, Expression = assignment.RightExpression };
					return new AttributeArgument() { Expression = expr };
				});

			// "return" and "event" are keywords rather than identifiers, so they are listed
			// explicitly next to Identifier; the colon is matched and dropped, leaving the target
			// word.
			attributeTarget.Production =
				(this.Alternation(CSharpTokenId.Identifier, CSharpTokenId.Return, CSharpTokenId.Event)["target"] + @colon) > AstFrom("target");

			globalAttributeSection.Production = attributeSection["section"] > AstFrom("section");

			// Both the parentheses and the arguments inside them are optional, so "[Serializable]"
			// and "[Foo()]" both produce an attribute with no arguments.
			attribute.Production =
				(namedType["type"] + (@openParenthesis + (attributeArgument["first"] + ((@comma + attributeArgument["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest")).Optional() + @closeParenthesis).Optional())
				> Build(m => {
					DotNet.Ast.Implementation.Attribute attr = new DotNet.Ast.Implementation.Attribute() { Type = Node<QualifiedName>(m, "type") };
					foreach (AttributeArgument arg in Prepend(Node<AttributeArgument>(m, "first"), Children<AttributeArgument>(m, "rest")))
						attr.Arguments.Add(arg);
					return attr;
				});

			// "[target: A, B]"; a target is a name followed by a colon
			attributeSection.Production =
				(@openSquareBracket + attributeTarget["target"].Optional()
					+ attribute["first"] + ((@comma + attribute["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest") + @comma.Optional() + @closeSquareBracket)
				> Build(m => {
					// The target is resolved once per section and then stamped onto every
					// attribute in it, so "[return: A, B]" gives A and B the same target. The
					// optional comma before ']' allows a trailing comma.
					AttributeSection section = new AttributeSection();
					AttributeTargetKind target = GetAttributeTarget(Text(m, "target"));
					foreach (DotNet.Ast.Implementation.Attribute attr in Prepend(Node<DotNet.Ast.Implementation.Attribute>(m, "first"), Children<DotNet.Ast.Implementation.Attribute>(m, "rest"))) {
						attr.Target = target;
						section.Attributes.Add(attr);
					}
					return section;
				});

			// "partial" and "async" appear here and also among the contextual keywords that may
			// serve as names, so their meaning depends on which production reaches them.
			modifier.Production = this.Alternation(
				CSharpTokenId.Public, CSharpTokenId.Private, CSharpTokenId.Internal, CSharpTokenId.Protected, CSharpTokenId.Static,
				CSharpTokenId.Abstract, CSharpTokenId.Virtual, CSharpTokenId.Sealed, CSharpTokenId.Override, CSharpTokenId.New,
				CSharpTokenId.Readonly, CSharpTokenId.Const, CSharpTokenId.Volatile, CSharpTokenId.Extern, CSharpTokenId.Unsafe,
				CSharpTokenId.Partial, CSharpTokenId.Async)["keyword"]
				> Build(m => new DefaultAstNode() { Value = Text(m, "keyword") });

			// Decorate receives the whole match, with its attributes, modifiers and declaration
			// labels; class and interface members go through the same call.
			typeDeclaration.Production =
				(attributeSection.ZeroOrMore().SetLabel("attributes") + modifier.ZeroOrMore().SetLabel("modifiers")
					+ typeDeclarationCore["declaration"])
				> Build(m => Decorate(m));

			// Each kind of type declaration begins with its own keyword, so the alternatives here
			// need no predicates.
			typeDeclarationCore.Production =
				(classDeclaration["d"] > AstFrom("d"))
				| (structDeclaration["d"] > AstFrom("d"))
				| (interfaceDeclaration["d"] > AstFrom("d"))
				| (enumDeclaration["d"] > AstFrom("d"))
				| (delegateDeclaration["d"] > AstFrom("d"));

			// The variance switch maps "in" to Contravariant and "out" to Covariant; with no
			// keyword Text finds nothing to match and VarianceAnnotation keeps its default.
			typeParameter.Production =
				(attributeSection.ZeroOrMore().SetLabel("attributes") + this.Alternation(CSharpTokenId.In, CSharpTokenId.Out)["variance"].Optional() + simpleName["name"])
				> Build(m => {
					TypeParameter typeParameterNode = new TypeParameter() { Name = Node<SimpleName>(m, "name").Text };
					switch (Text(m, "variance")) {
						case "in":
							typeParameterNode.VarianceAnnotation = VarianceAnnotation.Contravariant;
							break;
						case "out":
							typeParameterNode.VarianceAnnotation = VarianceAnnotation.Covariant;
							break;
					}
					foreach (AttributeSection section in Children<AttributeSection>(m, "attributes"))
						typeParameterNode.AttributeSections.Add(section);
					return typeParameterNode;
				});

			// Produces a list node of TypeParameter nodes; declarations read it through the
			// typeParameters label.
			typeParameterList.Production =
				(@lessThan + typeParameter["first"] + ((@comma + typeParameter["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest") + @greaterThan)
				> Build(m => List(Prepend(Node<TypeParameter>(m, "first"), Children<TypeParameter>(m, "rest")).Cast<IAstNode>()));

			// class, struct and new() constraints become marker nodes with those values; anything
			// else is parsed as a type.
			typeParameterConstraint.Production =
				(this.T(CSharpTokenId.Class) > Ast("class"))
				| (this.T(CSharpTokenId.Struct) > Ast("struct"))
				| ((this.T(CSharpTokenId.New) + @openParenthesis + @closeParenthesis) > Ast("new"))
				| (type["type"] > AstFrom("type"));

			typeParameterConstraintsClause.Production =
				(this.T(CSharpTokenId.Where) + simpleName["name"] + @colon + typeParameterConstraint["first"]
					+ ((@comma + typeParameterConstraint["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest"))
				> Build(m => {
					// "where T : class, new()" gives a node whose Value is T and whose children
					// are the markers "class" and "new" in that order.
					DefaultAstNode clause = new DefaultAstNode() { Value = Node<SimpleName>(m, "name").Text };
					foreach (IAstNode constraint in Prepend(Node(m, "first"), Children<IAstNode>(m, "rest")))
						clause.Children.Add(constraint);
					return clause;
				});

			// Base classes and interfaces are not told apart here; the list simply holds every
			// type after the colon, in order.
			baseTypeList.Production =
				(@colon + type["first"] + ((@comma + type["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest"))
				> Build(m => List(Prepend(Node<QualifiedName>(m, "first"), Children<QualifiedName>(m, "rest")).Cast<IAstNode>()));

			// Class and struct declarations share ClassBody and the same shape; only the node
			// types they build differ. AddTypeParameters receives the whole match, so both the
			// typeParameters and constraints labels are available to it.
			classDeclaration.Production =
				(this.T(CSharpTokenId.Class) + simpleName["name"] + typeParameterList["typeParameters"].Optional() + baseTypeList["baseTypes"].Optional()
					+ typeParameterConstraintsClause.ZeroOrMore().SetLabel("constraints") + classBody["body"] + @semiColon.Optional())
				> Build(m => {
					// The members are copied from the list node built by ClassBody into a new
					// ClassBody, and that list node also supplies the body's offsets.
					ClassDeclaration decl = new ClassDeclaration() { Name = Node<SimpleName>(m, "name"), Body = new ClassBody() };
					AddMembers(decl.Body.Members, Node(m, "body"));
					SetOffsets(decl.Body, Node(m, "body"));
					AddTypeParameters(decl.TypeParameters, m);
					foreach (QualifiedName baseType in Children<QualifiedName>(m, "baseTypes"))
						decl.BaseTypes.Add(baseType);
					return decl;
				});

			structDeclaration.Production =
				(this.T(CSharpTokenId.Struct) + simpleName["name"] + typeParameterList["typeParameters"].Optional() + baseTypeList["baseTypes"].Optional()
					+ typeParameterConstraintsClause.ZeroOrMore().SetLabel("constraints") + classBody["body"] + @semiColon.Optional())
				> Build(m => {
					// Built in the same order as a class declaration, but into
					// StructureDeclaration and StructureBody.
					StructureDeclaration decl = new StructureDeclaration() { Name = Node<SimpleName>(m, "name"), Body = new StructureBody() };
					AddMembers(decl.Body.Members, Node(m, "body"));
					SetOffsets(decl.Body, Node(m, "body"));
					AddTypeParameters(decl.TypeParameters, m);
					foreach (QualifiedName baseType in Children<QualifiedName>(m, "baseTypes"))
						decl.BaseTypes.Add(baseType);
					return decl;
				});

			interfaceDeclaration.Production =
				(this.T(CSharpTokenId.Interface) + simpleName["name"] + typeParameterList["typeParameters"].Optional() + baseTypeList["baseTypes"].Optional()
					+ typeParameterConstraintsClause.ZeroOrMore().SetLabel("constraints") + interfaceBody["body"] + @semiColon.Optional())
				> Build(m => {
					// Same sequence as for classes, with InterfaceBody as the member list, so
					// interface members go through InterfaceMemberDeclaration instead.
					InterfaceDeclaration decl = new InterfaceDeclaration() { Name = Node<SimpleName>(m, "name"), Body = new InterfaceBody() };
					AddMembers(decl.Body.Members, Node(m, "body"));
					SetOffsets(decl.Body, Node(m, "body"));
					AddTypeParameters(decl.TypeParameters, m);
					foreach (QualifiedName baseType in Children<QualifiedName>(m, "baseTypes"))
						decl.BaseTypes.Add(baseType);
					return decl;
				});

			enumMemberDeclaration.Production =
				(attributeSection.ZeroOrMore().SetLabel("attributes") + simpleName["name"] + (@assignment + expression["value"]).Optional())
				> Build(m => {
					// Initializer is null when there is no "= value", for example for A in "enum E
					// { A, B = 2 }".
					EnumerationMemberDeclaration member = new EnumerationMemberDeclaration() { Name = Node<SimpleName>(m, "name"), Initializer = Node<Expression>(m, "value") };
					foreach (AttributeSection section in Children<AttributeSection>(m, "attributes"))
						member.AttributeSections.Add(section);
					return member;
				});

			// Each comma may be followed by a member or by nothing, which accepts a trailing comma
			// as in "{ A, B, }"; the optional type after ':' fills BaseType, otherwise it stays
			// null.
			enumDeclaration.Production =
				(this.T(CSharpTokenId.Enum) + simpleName["name"] + (@colon + type["baseType"]).Optional()
					+ @openCurlyBracket["open"] + (enumMemberDeclaration["first"] + ((@comma + enumMemberDeclaration["item"].Optional()) > AstFrom("item")).ZeroOrMore().SetLabel("rest")).Optional()
					+ @closeCurlyBracket["close"]
					+ @semiColon.Optional())
				> Build(m => {
					EnumerationDeclaration decl = new EnumerationDeclaration() { Name = Node<SimpleName>(m, "name"), BaseType = Node<QualifiedName>(m, "baseType"), Body = new EnumerationBody() };
					foreach (EnumerationMemberDeclaration member in Prepend(Node<EnumerationMemberDeclaration>(m, "first"), Children<EnumerationMemberDeclaration>(m, "rest")))
						decl.Body.Members.Add(member);
					// The body's span comes from the labelled braces, not from the members, so it
					// is correct for an empty enum as well.
					SetOffsets(decl.Body, m, "open", "close");
					return decl;
				});

			// A delegate has a return type and a parameter list but no body, and ends with ';'.
			delegateDeclaration.Production =
				(this.T(CSharpTokenId.Delegate) + returnType["returnType"] + simpleName["name"] + typeParameterList["typeParameters"].Optional()
					+ parameterList["parameters"] + typeParameterConstraintsClause.ZeroOrMore().SetLabel("constraints") + @semiColon)
				> Build(m => {
					DelegateDeclaration decl = new DelegateDeclaration() { Name = Node<SimpleName>(m, "name"), ReturnType = Node<ReturnTypeDeclaration>(m, "returnType") };
					AddTypeParameters(decl.TypeParameters, m);
					// Children of the parameters label yields the ParameterDeclaration nodes
					// inside the list node built by ParameterList.
					foreach (ParameterDeclaration parameterNode in Children<ParameterDeclaration>(m, "parameters"))
						decl.Parameters.Add(parameterNode);
					return decl;
				});

			#endregion

			#region Members

			// Each member is given ErrorStatement through OnError, and the result is a plain list
			// node; each type declaration copies its members from it into its own body type.
			classBody.Production =
				(@openCurlyBracket + classMemberDeclaration.OnError(this.ErrorStatement).ZeroOrMore().SetLabel("members") + @closeCurlyBracket)
				> Build(m => List(Children<IAstNode>(m, "members")));

			// Attributes and modifiers are collected in front of every member, and Decorate
			// applies them to whichever declaration follows.
			classMemberDeclaration.Production =
				(attributeSection.ZeroOrMore().SetLabel("attributes") + modifier.ZeroOrMore().SetLabel("modifiers")
					+ classMemberDeclarationCore["declaration"])
				> Build(m => Decorate(m));

			// Nested types and events start with keywords; constructors, operators, methods,
			// properties and indexers are gated by predicates; conversion operators start with
			// implicit or explicit; fields carry no predicate and come last as the fallback.
			classMemberDeclarationCore.Production =
				(typeDeclarationCore["d"] > AstFrom("d"))
				| (eventDeclaration["d"] > AstFrom("d"))
				| (constructorDeclaration["d"] > AstFrom("d"))
				| (operatorDeclaration["d"] > AstFrom("d"))
				| (conversionOperatorDeclaration["d"] > AstFrom("d"))
				| (methodDeclaration["d"] > AstFrom("d"))
				| (propertyDeclaration["d"] > AstFrom("d"))
				| (indexerDeclaration["d"] > AstFrom("d"))
				| (fieldDeclaration["d"] > AstFrom("d"));

			// "this" is accepted next to ref, out and params for the first parameter of an
			// extension method.
			parameterModifier.Production = this.Alternation(CSharpTokenId.Ref, CSharpTokenId.Out, CSharpTokenId.Params, CSharpTokenId.This)["keyword"]
				> Build(m => new DefaultAstNode() { Value = Text(m, "keyword") });

			parameter.Production =
				(attributeSection.ZeroOrMore().SetLabel("attributes") + parameterModifier.ZeroOrMore().SetLabel("modifiers") + type["type"] + simpleName["name"]
					+ (@assignment + expression["default"]).Optional())
				> Build(m => {
					// Each modifier is mapped by GetParameterModifier and OR-ed into the flags,
					// and a default value adds Optional: "params int[] xs" gets the params flag,
					// while "int x = 5" gets Optional and an Initializer of 5.
					ParameterDeclaration parameterNode = new ParameterDeclaration() { Type = Node<QualifiedName>(m, "type"), Name = Node<SimpleName>(m, "name"), Initializer = Node<Expression>(m, "default") };
					foreach (IAstNode modifierNode in Children<IAstNode>(m, "modifiers"))
						parameterNode.Modifiers |= GetParameterModifier(modifierNode.Value);
					if (parameterNode.Initializer != null)
						parameterNode.Modifiers |= ParameterModifiers.Optional;
					foreach (AttributeSection section in Children<AttributeSection>(m, "attributes"))
						parameterNode.AttributeSections.Add(section);
					return parameterNode;
				});

			// Both the first parameter and the rest are inside one Optional, so "()" is accepted
			// and yields an empty list.
			parameterList.Production =
				(@openParenthesis + (parameter["first"] + ((@comma + parameter["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest")).Optional() + @closeParenthesis)
				> Build(m => List(Prepend(Node<ParameterDeclaration>(m, "first"), Children<ParameterDeclaration>(m, "rest")).Cast<IAstNode>()));

			constructorDeclaration.Production =
				(simpleName["name"] + parameterList["parameters"]
					+ (@colon + this.Alternation(CSharpTokenId.Base, CSharpTokenId.This)["initializer"] + argumentList["arguments"]).Optional()
					+ methodBody["body"])
				> Build(m => {
					// "Foo(int x) : base(x) { }" gives InitializerKind Base with one argument x;
					// ": this()" gives This with none, and with no initializer the kind keeps its
					// default.
					ConstructorDeclaration decl = new ConstructorDeclaration() { Name = Node<SimpleName>(m, "name") };
					foreach (ParameterDeclaration parameterNode in Children<ParameterDeclaration>(m, "parameters"))
						decl.Parameters.Add(parameterNode);
					switch (Text(m, "initializer")) {
						case "base":
							decl.InitializerKind = ConstructorInitializerKind.Base;
							break;
						case "this":
							decl.InitializerKind = ConstructorInitializerKind.This;
							break;
					}
					foreach (Argument arg in Children<Argument>(m, "arguments"))
						decl.InitializerArguments.Add(arg);
					// When MethodBody matched only ';', no BlockStatement is read and Body stays
					// unset; otherwise the block's statements are copied into a new
					// ConstructorBody that takes the block's offsets.
					BlockStatement body = Node<BlockStatement>(m, "body");
					if (body != null) {
						decl.Body = new ConstructorBody();
						AddStatements(decl.Body.Statements, body);
						SetOffsets(decl.Body, body);
					}
					return decl;
				});

			// MemberName drops any explicit interface prefix, so "void IDisposable.Dispose()"
			// produces a method named Dispose.
			methodDeclaration.Production =
				(returnType["returnType"] + memberName["name"] + typeParameterList["typeParameters"].Optional() + parameterList["parameters"]
					+ typeParameterConstraintsClause.ZeroOrMore().SetLabel("constraints") + methodBody["body"])
				> Build(m => {
					// Built like a constructor body: the statements of the block move into a new
					// MethodBody, and a ';' body leaves Body unset, as for abstract and extern
					// methods.
					MethodDeclaration decl = new MethodDeclaration() { Name = Node<SimpleName>(m, "name"), ReturnType = Node<ReturnTypeDeclaration>(m, "returnType") };
					AddTypeParameters(decl.TypeParameters, m);
					foreach (ParameterDeclaration parameterNode in Children<ParameterDeclaration>(m, "parameters"))
						decl.Parameters.Add(parameterNode);
					BlockStatement body = Node<BlockStatement>(m, "body");
					if (body != null) {
						decl.Body = new MethodBody();
						AddStatements(decl.Body.Statements, body);
						SetOffsets(decl.Body, body);
					}
					return decl;
				});

			// A body is either a block or the marker ";"; builders tell them apart by reading the
			// body as a BlockStatement.
			methodBody.Production =
				(block["body"] > AstFrom("body"))
				| (@semiColon > Ast(";"));

			// ">>" is two '>' tokens
			overloadableOperator.Production =
				(this.Alternation(CSharpTokenId.Addition, CSharpTokenId.Subtraction, CSharpTokenId.Negation, CSharpTokenId.OnesComplement, CSharpTokenId.Increment,
					CSharpTokenId.Decrement, CSharpTokenId.True, CSharpTokenId.False, CSharpTokenId.Multiplication, CSharpTokenId.Division, CSharpTokenId.Modulus,
					CSharpTokenId.BitwiseAnd, CSharpTokenId.BitwiseOr, CSharpTokenId.ExclusiveOr, CSharpTokenId.LeftShift, CSharpTokenId.Equality, CSharpTokenId.Inequality,
					CSharpTokenId.LessThan, CSharpTokenId.LessThanEqual, CSharpTokenId.GreaterThanEqual)["op"] > AstFrom("op"))
				| ((@greaterThan + @greaterThan.Optional().SetLabel("second")) > Build(m => new DefaultAstNode() { Value = (Node(m, "second") != null ? ">>" : ">") }));

			// Text(m, "op") is the operator's text ("+", "==", ">>" and so on), and
			// CreateOperatorDeclaration receives the whole match to read the return type,
			// parameters and body.
			operatorDeclaration.Production =
				(returnType["returnType"] + this.T(CSharpTokenId.Operator) + overloadableOperator["op"] + parameterList["parameters"] + methodBody["body"])
				> Build(m => CreateOperatorDeclaration(m, Text(m, "op")));

			// Calls the same CreateOperatorDeclaration as ordinary operators, with "implicit" or
			// "explicit" as the operator text and the target type as the return type.
			conversionOperatorDeclaration.Production =
				(this.Alternation(CSharpTokenId.Implicit, CSharpTokenId.Explicit)["op"] + this.T(CSharpTokenId.Operator) + returnType["returnType"] + parameterList["parameters"] + methodBody["body"])
				> Build(m => CreateOperatorDeclaration(m, Text(m, "op")));

			// add and remove are accepted next to get and set, because EventTail uses the same
			// accessor declaration for event bodies.
			accessorName.Production = this.Alternation(CSharpTokenId.Get, CSharpTokenId.Set, CSharpTokenId.Add, CSharpTokenId.Remove)["keyword"]
				> Build(m => new DefaultAstNode() { Value = Text(m, "keyword") });

			accessorDeclaration.Production =
				(attributeSection.ZeroOrMore().SetLabel("attributes") + modifier.ZeroOrMore().SetLabel("modifiers") + accessorName["kind"] + methodBody["body"])
				> Build(m => {
					// "private set;" gives a set accessor with a private modifier and no body,
					// because its MethodBody is only ';'.
					AccessorDeclaration decl = new AccessorDeclaration() { Kind = GetAccessorKind(Text(m, "kind")), Modifiers = GetModifiers(Children<IAstNode>(m, "modifiers")) };
					foreach (AttributeSection section in Children<AttributeSection>(m, "attributes"))
						decl.AttributeSections.Add(section);
					BlockStatement body = Node<BlockStatement>(m, "body");
					if (body != null) {
						decl.Body = new AccessorBody();
						AddStatements(decl.Body.Statements, body);
						SetOffsets(decl.Body, body);
					}
					return decl;
				});

			// The type is wrapped in a ReturnTypeDeclaration, and the body's span comes from the
			// braces around the accessors.
			propertyDeclaration.Production =
				(type["type"] + memberName["name"] + @openCurlyBracket["open"] + accessorDeclaration.ZeroOrMore().SetLabel("accessors") + @closeCurlyBracket["close"])
				> Build(m => {
					PropertyDeclaration decl = new PropertyDeclaration() { Name = Node<SimpleName>(m, "name"), Type = new ReturnTypeDeclaration() { Type = Node<QualifiedName>(m, "type") }, Body = new PropertyBody() };
					foreach (AccessorDeclaration accessor in Children<AccessorDeclaration>(m, "accessors"))
						decl.Body.Accessors.Add(accessor);
					SetOffsets(decl.Body, m, "open", "close");
					return decl;
				});

			indexerDeclaration.Production =
				(type["type"] + explicitInterfacePrefix.ZeroOrMore() + this.T(CSharpTokenId.This)["name"] + @openSquareBracket + (parameter["first"] + ((@comma + parameter["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest"))
					+ @closeSquareBracket + @openCurlyBracket["open"] + accessorDeclaration.ZeroOrMore().SetLabel("accessors") + @closeCurlyBracket["close"])
				> Build(m => {
					// An indexer is stored as a PropertyDeclaration named "this"; its name takes
					// the offsets of the this token, and any explicit interface prefix is skipped.
					// At least one parameter is required between the brackets.
					PropertyDeclaration decl = new PropertyDeclaration() { Name = new SimpleName() { Text = "this" }, Type = new ReturnTypeDeclaration() { Type = Node<QualifiedName>(m, "type") }, Body = new PropertyBody() };
					SetOffsets(decl.Name, Node(m, "name"));
					foreach (ParameterDeclaration parameterNode in Prepend(Node<ParameterDeclaration>(m, "first"), Children<ParameterDeclaration>(m, "rest")))
						decl.Parameters.Add(parameterNode);
					foreach (AccessorDeclaration accessor in Children<AccessorDeclaration>(m, "accessors"))
						decl.Body.Accessors.Add(accessor);
					SetOffsets(decl.Body, m, "open", "close");
					return decl;
				});

			// A '{' can only start an array initializer here, so that alternative is listed first
			// and anything else is parsed as an expression.
			variableInitializer.Production =
				(arrayInitializer["value"] > AstFrom("value"))
				| (expression["value"] > AstFrom("value"));

			// A comma may be followed by nothing, allowing "{ 1, 2, }"; the same production also
			// serves object and collection initializers.
			arrayInitializer.Production =
				(@openCurlyBracket + (variableInitializer["first"] + ((@comma + variableInitializer["item"].Optional()) > AstFrom("item")).ZeroOrMore().SetLabel("rest")).Optional() + @closeCurlyBracket)
				> Build(m => {
					InitializerExpression initializer = new InitializerExpression();
					foreach (Expression item in Prepend(Node<Expression>(m, "first"), Children<Expression>(m, "rest")))
						initializer.Children.Add(item);
					return initializer;
				});

			// Every declarator is built as a Variable; local constants pass Constant to
			// CreateLocalVariableDeclaration.
			variableDeclarator.Production =
				(simpleName["name"] + (@assignment + variableInitializer["value"]).Optional())
				> Build(m => new VariableDeclarator() { Name = Node<SimpleName>(m, "name"), Initializer = Node<Expression>(m, "value"), Kind = VariableDeclaratorKind.Variable });

			fieldDeclaration.Production =
				(type["type"] + variableDeclarator["first"] + ((@comma + variableDeclarator["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest") + @semiColon)
				> Build(m => {
					FieldDeclaration decl = new FieldDeclaration();
					foreach (VariableDeclarator declarator in Prepend(Node<VariableDeclarator>(m, "first"), Children<VariableDeclarator>(m, "rest"))) {
						// HasDeclarators is read before each Add, so for "int a, b;" a receives
						// CloneType(int, false) and b receives CloneType(int, true).
						declarator.Type = CloneType(Node<QualifiedName>(m, "type"), decl.HasDeclarators);
						decl.Declarators.Add(declarator);
					}
					return decl;
				});

			// The tail is either more names and a ';' ("event E A, B;") or a brace-delimited block
			// of add and remove accessors; only the second form yields an EventBody.
			eventTail.Production =
				((((@comma + simpleName["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest") + @semiColon)
					> Build(m => List(Children<SimpleName>(m, "rest").Cast<IAstNode>())))
				| ((@openCurlyBracket["open"] + accessorDeclaration.ZeroOrMore().SetLabel("accessors") + @closeCurlyBracket["close"])
					> Build(m => {
						EventBody body = new EventBody();
						foreach (AccessorDeclaration accessor in Children<AccessorDeclaration>(m, "accessors"))
							body.Accessors.Add(accessor);
						return body;
					}));

			eventDeclaration.Production =
				(this.T(CSharpTokenId.Event) + type["type"] + memberName["first"] + eventTail["tail"])
				> Build(m => {
					// Body is null for the name-list form, and then the extra names from the tail
					// are appended to the first one.
					EventDeclaration decl = new EventDeclaration() { DelegateType = Node<QualifiedName>(m, "type"), Body = Node<EventBody>(m, "tail") };
					IEnumerable<SimpleName> names = new SimpleName[] { Node<SimpleName>(m, "first") };
					if (decl.Body == null)
						names = names.Concat(Children<SimpleName>(m, "tail"));
					foreach (SimpleName name in names)
						decl.Declarators.Add(new VariableDeclarator() { Name = name, Type = CloneType(decl.DelegateType, true), Kind = VariableDeclaratorKind.Variable, StartOffset = name.StartOffset, EndOffset = name.EndOffset });
					return decl;
				});

			// Unlike ClassBody, the members here are read without an OnError handler.
			interfaceBody.Production =
				(@openCurlyBracket + interfaceMemberDeclaration.ZeroOrMore().SetLabel("members") + @closeCurlyBracket)
				> Build(m => List(Children<IAstNode>(m, "members")));

			interfaceMemberDeclaration.Production =
				(attributeSection.ZeroOrMore().SetLabel("attributes") + modifier.ZeroOrMore().SetLabel("modifiers")
					+ interfaceMemberDeclarationCore["declaration"])
				> Build(m => Decorate(m));

			// Events begin with the event keyword; methods are gated by IsMethodDeclaration, and
			// properties and indexers come last.
			interfaceMemberDeclarationCore.Production =
				(interfaceEventDeclaration["d"] > AstFrom("d"))
				| (interfaceMethodDeclaration["d"] > AstFrom("d"))
				| (interfacePropertyDeclaration["d"] > AstFrom("d"));

			// Uses SimpleName rather than MemberName, so no explicit interface prefix is accepted,
			// and the declaration must end with ';' instead of a body.
			interfaceMethodDeclaration.Production =
				(returnType["returnType"] + simpleName["name"] + typeParameterList["typeParameters"].Optional() + parameterList["parameters"]
					+ typeParameterConstraintsClause.ZeroOrMore().SetLabel("constraints") + @semiColon)
				> Build(m => {
					InterfaceMethodDeclaration decl = new InterfaceMethodDeclaration() { Name = Node<SimpleName>(m, "name"), ReturnType = Node<ReturnTypeDeclaration>(m, "returnType") };
					AddTypeParameters(decl.TypeParameters, m);
					foreach (ParameterDeclaration parameterNode in Children<ParameterDeclaration>(m, "parameters"))
						decl.Parameters.Add(parameterNode);
					return decl;
				});

			// Interface accessors take attributes but no modifiers and always end with ';'.
			interfaceAccessorDeclaration.Production =
				(attributeSection.ZeroOrMore().SetLabel("attributes") + accessorName["kind"] + @semiColon)
				> Build(m => {
					InterfaceAccessorDeclaration decl = new InterfaceAccessorDeclaration() { Kind = GetAccessorKind(Text(m, "kind")) };
					foreach (AttributeSection section in Children<AttributeSection>(m, "attributes"))
						decl.AttributeSections.Add(section);
					return decl;
				});

			// A property ("T Name { get; }") or an indexer ("T this[int i] { get; }")
			interfacePropertyDeclaration.Production =
				(type["type"] + interfacePropertyName["name"]
					+ @openCurlyBracket + interfaceAccessorDeclaration.ZeroOrMore().SetLabel("accessors") + @closeCurlyBracket)
				> Build(m => {
					// An indexer's name node carries its parameters
					IAstNode nameNode = Node(m, "name");
					// For a property the name node is already a SimpleName; for an indexer it is
					// the list node built by InterfacePropertyName, and a "this" name is created
					// with that list's span.
					SimpleName name = nameNode as SimpleName;
					if (name == null) {
						name = new SimpleName() { Text = "this" };
						SetOffsets(name, nameNode);
					}
					InterfacePropertyDeclaration decl = new InterfacePropertyDeclaration() { Name = name, Type = new ReturnTypeDeclaration() { Type = Node<QualifiedName>(m, "type") } };
					// The indexer's parameters are taken from the children of the list node,
					// collected into a new list first and then added to the declaration in order.
					if ((nameNode != null) && !(nameNode is SimpleName)) {
						foreach (ParameterDeclaration parameterNode in nameNode.Children.OfType<ParameterDeclaration>().ToList())
							decl.Parameters.Add(parameterNode);
					}
					foreach (InterfaceAccessorDeclaration accessor in Children<InterfaceAccessorDeclaration>(m, "accessors"))
						decl.Accessors.Add(accessor);
					return decl;
				});

			// The indexer form requires at least one parameter; its list node holds only
			// ParameterDeclaration children.
			interfacePropertyName.Production =
				(simpleName["name"] > AstFrom("name"))
				| ((this.T(CSharpTokenId.This) + @openSquareBracket + parameter["first"] + ((@comma + parameter["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest") + @closeSquareBracket)
					> Build(m => List(Prepend(Node<ParameterDeclaration>(m, "first"), Children<ParameterDeclaration>(m, "rest")).Cast<IAstNode>())));

			// An interface event has exactly one name and no accessors.
			interfaceEventDeclaration.Production =
				(this.T(CSharpTokenId.Event) + type["type"] + simpleName["name"] + @semiColon)
				> Build(m => new InterfaceEventDeclaration() { DelegateType = Node<QualifiedName>(m, "type"), Name = Node<SimpleName>(m, "name") });

			#endregion

			#region Statements

			// Each statement is read with ErrorStatement as its OnError handler, and the
			// statements are added to the block in source order.
			block.Production =
				(@openCurlyBracket + statement.OnError(this.ErrorStatement).ZeroOrMore().SetLabel("statements") + @closeCurlyBracket)
				> Build(m => {
					BlockStatement blockNode = new BlockStatement();
					foreach (Statement child in Children<Statement>(m, "statements"))
						blockNode.ChildStatements.Add(child);
					return blockNode;
				});

			// Labels and local declarations are only allowed here, not as embedded statements, so
			// "if (x) int y = 1;" does not match as a declaration after the if. The two
			// alternatives that begin with a name are gated by predicates, and
			// localConstantDeclaration begins with const.
			statement.Production =
				(labeledStatement["s"] > AstFrom("s"))
				| (localVariableDeclaration["s"] > AstFrom("s"))
				| (localConstantDeclaration["s"] > AstFrom("s"))
				| (embeddedStatement["s"] > AstFrom("s"));

			// yield, checked and unchecked are gated because they can also begin expressions;
			// ExpressionStatement comes last and catches anything else.
			embeddedStatement.Production =
				(block["s"] > AstFrom("s"))
				| (emptyStatement["s"] > AstFrom("s"))
				| (yieldStatement["s"] > AstFrom("s"))
				| (checkedStatement["s"] > AstFrom("s"))
				| (uncheckedStatement["s"] > AstFrom("s"))
				| (ifStatement["s"] > AstFrom("s"))
				| (whileStatement["s"] > AstFrom("s"))
				| (doStatement["s"] > AstFrom("s"))
				| (forStatement["s"] > AstFrom("s"))
				| (foreachStatement["s"] > AstFrom("s"))
				| (returnStatement["s"] > AstFrom("s"))
				| (breakStatement["s"] > AstFrom("s"))
				| (continueStatement["s"] > AstFrom("s"))
				| (gotoStatement["s"] > AstFrom("s"))
				| (throwStatement["s"] > AstFrom("s"))
				| (tryStatement["s"] > AstFrom("s"))
				| (switchStatement["s"] > AstFrom("s"))
				| (usingStatement["s"] > AstFrom("s"))
				| (lockStatement["s"] > AstFrom("s"))
				| (unsafeStatement["s"] > AstFrom("s"))
				| (expressionStatement["s"] > AstFrom("s"));

			// The label is a SimpleName and is stored as the Label expression; the statement after
			// the colon is a full statement, so it can be a declaration or another label.
			labeledStatement.Production =
				(simpleName["label"] + @colon + statement["child"])
				> Build(m => new LabeledStatement() { Label = Node<Expression>(m, "label"), ChildStatement = Node<Statement>(m, "child") });

			// "var" alone is an implicit type: the declarators get no type
			varType.Production = this.T(CSharpTokenId.Var).ToTerm() > Build(m => new DefaultAstNode() { Value = "var" });

			// VarType is tried first and is gated by its predicate, so only the implicit-type use
			// of "var" takes it; every other type goes through Type.
			localVariableType.Production =
				(varType["type"] > AstFrom("type"))
				| (type["type"] > AstFrom("type"));

			// CreateLocalVariableDeclaration reads the type, first and rest labels from the match,
			// which is why ForVariableDeclaration uses exactly the same labels.
			localVariableDeclaration.Production =
				(localVariableType["type"] + variableDeclarator["first"] + ((@comma + variableDeclarator["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest") + @semiColon.OnErrorContinue())
				> Build(m => CreateLocalVariableDeclaration(m, VariableDeclaratorKind.Variable));

			// Same builder as a local variable, with Constant as the declarator kind; the const
			// keyword is matched and not stored.
			localConstantDeclaration.Production =
				(this.T(CSharpTokenId.Const) + type["type"] + variableDeclarator["first"] + ((@comma + variableDeclarator["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest") + @semiColon.OnErrorContinue())
				> Build(m => CreateLocalVariableDeclaration(m, VariableDeclaratorKind.Constant));

			// The closing ';' is marked OnErrorContinue, as it is in the other simple statements
			// below.
			expressionStatement.Production =
				(expression["expr"] + @semiColon.OnErrorContinue())
				> Build(m => new ExpressionStatement() { Expression = Node<Expression>(m, "expr") });

			// An empty statement adds no node
			emptyStatement.Production = @semiColon.ToTerm() > Build(m => null);

			// The else branch is optional, so FalseStatement is null when there is none.
			ifStatement.Production =
				(this.T(CSharpTokenId.If) + @openParenthesis + expression["condition"] + @closeParenthesis + embeddedStatement["true"]
					+ (this.T(CSharpTokenId.Else) + embeddedStatement["false"]).Optional())
				> Build(m => new IfStatement() { ConditionExpression = Node<Expression>(m, "condition"), TrueStatement = Node<Statement>(m, "true"), FalseStatement = Node<Statement>(m, "false") });

			whileStatement.Production =
				(this.T(CSharpTokenId.While) + @openParenthesis + expression["condition"] + @closeParenthesis + embeddedStatement["child"])
				> Build(m => new WhileStatement() { ConditionExpression = Node<Expression>(m, "condition"), ChildStatement = Node<Statement>(m, "child") });

			// The ';' after the while condition is part of the production, as C# requires.
			doStatement.Production =
				(this.T(CSharpTokenId.Do) + embeddedStatement["child"] + this.T(CSharpTokenId.While) + @openParenthesis + expression["condition"] + @closeParenthesis + @semiColon.OnErrorContinue())
				> Build(m => new DoStatement() { ConditionExpression = Node<Expression>(m, "condition"), ChildStatement = Node<Statement>(m, "child") });

			// A declaration ("int i = 0") is tried first when its predicate agrees; otherwise the
			// initializer is an expression.
			forInitializer.Production =
				(forVariableDeclaration["decl"] > AstFrom("decl"))
				| (expression["expr"] > AstFrom("expr"));

			// Reuses CreateLocalVariableDeclaration with the same labels as a local declaration
			// and moves its declarators into a VariableDeclarationExpression, so the declaration
			// can sit among the for statement's initializer expressions.
			forVariableDeclaration.Production =
				(localVariableType["type"] + variableDeclarator["first"] + ((@comma + variableDeclarator["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest"))
				> Build(m => {
					VariableDeclarationExpression declaration = new VariableDeclarationExpression();
					foreach (VariableDeclarator declarator in CreateLocalVariableDeclaration(m, VariableDeclaratorKind.Variable).Declarators)
						declaration.Declarators.Add(declarator);
					return declaration;
				});

			// All three clauses are optional: "for (;;)" gives no initializers, a null condition
			// and no iterators, while "for (i = 0, j = 1; i < n; i++, j++)" gives two initializers
			// and two iterators in order.
			forStatement.Production =
				(this.T(CSharpTokenId.For) + @openParenthesis
					+ (forInitializer["first"] + ((@comma + expression["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest")).Optional() + @semiColon
					+ expression["condition"].Optional() + @semiColon
					+ (expression["iterator"] + ((@comma + expression["item2"]) > AstFrom("item2")).ZeroOrMore().SetLabel("iterators")).Optional() + @closeParenthesis
					+ embeddedStatement["child"])
				> Build(m => {
					ForStatement forNode = new ForStatement() { ConditionExpression = Node<Expression>(m, "condition"), ChildStatement = Node<Statement>(m, "child") };
					foreach (Expression initializer in Prepend(Node<Expression>(m, "first"), Children<Expression>(m, "rest")))
						forNode.InitializerExpressions.Add(initializer);
					foreach (Expression iterator in Prepend(Node<Expression>(m, "iterator"), Children<Expression>(m, "iterators")))
						forNode.IteratorExpressions.Add(iterator);
					return forNode;
				});

			foreachStatement.Production =
				(this.T(CSharpTokenId.Foreach) + @openParenthesis + localVariableType["type"] + simpleName["name"] + this.T(CSharpTokenId.In) + expression["collection"] + @closeParenthesis
					+ embeddedStatement["child"])
				> Build(m => {
					// The declarator spans from the start of the type to the end of the name, so
					// for "var x" it covers both words. The type is read as a QualifiedName, so
					// the var marker from VarType is not taken as a type.
					VariableDeclarator declarator = new VariableDeclarator() { Name = Node<SimpleName>(m, "name"), Type = Node<QualifiedName>(m, "type"), Kind = VariableDeclaratorKind.Variable };
					SetOffsets(declarator, Node(m, "type"));
					declarator.EndOffset = declarator.Name.EndOffset;
					VariableDeclarationExpression element = new VariableDeclarationExpression();
					element.Declarators.Add(declarator);
					// The single declarator is wrapped in a VariableDeclarationExpression with the
					// same span, which becomes the loop's ElementExpression.
					SetOffsets(element, declarator);
					return new ForEachStatement() { ElementExpression = element, EnumerableExpression = Node<Expression>(m, "collection"), ChildStatement = Node<Statement>(m, "child") };
				});

			// The returned expression is optional, so Expression is null for "return;".
			returnStatement.Production =
				(this.T(CSharpTokenId.Return) + expression["expr"].Optional() + @semiColon.OnErrorContinue())
				> Build(m => new ReturnStatement() { Expression = Node<Expression>(m, "expr") });

			breakStatement.Production =
				(this.T(CSharpTokenId.Break) + @semiColon.OnErrorContinue()) > Build(m => new BreakStatement());

			continueStatement.Production =
				(this.T(CSharpTokenId.Continue) + @semiColon.OnErrorContinue()) > Build(m => new ContinueStatement());

			// "goto case 1;" targets the expression 1, "goto L;" targets the name L, and "goto
			// default;" produces the marker "default".
			gotoStatement.Production =
				(this.T(CSharpTokenId.Goto) + gotoTarget["label"] + @semiColon.OnErrorContinue())
				> Build(m => new GoToStatement() { Label = Node<Expression>(m, "label") });

			gotoTarget.Production =
				((this.T(CSharpTokenId.Case) + expression["label"]) > AstFrom("label"))
				| (this.T(CSharpTokenId.Default) > Ast("default"))
				| (simpleName["label"] > AstFrom("label"));

			// The expression is optional, so a bare "throw;" inside a catch block gives a null
			// Expression.
			throwStatement.Production =
				(this.T(CSharpTokenId.Throw) + expression["expr"].Optional() + @semiColon.OnErrorContinue())
				> Build(m => new ThrowStatement() { Expression = Node<Expression>(m, "expr") });

			// "yield return x;" keeps x as the Expression, while "yield break;" produces the
			// marker "break" from YieldTail instead of an expression.
			yieldStatement.Production =
				(this.T(CSharpTokenId.Yield) + yieldTail["expr"] + @semiColon.OnErrorContinue())
				> Build(m => new YieldStatement() { Expression = Node<Expression>(m, "expr") });

			yieldTail.Production =
				((this.T(CSharpTokenId.Return) + expression["expr"]) > AstFrom("expr"))
				| (this.T(CSharpTokenId.Break) > Ast("break"));

			// "catch { }", "catch (Exception) { }" and "catch (Exception e) { }" are all accepted;
			// only the last two get a declarator, and only the last has a name.
			catchClause.Production =
				(this.T(CSharpTokenId.Catch) + (@openParenthesis + type["type"] + simpleName["name"].Optional() + @closeParenthesis).Optional() + block["body"])
				> Build(m => {
					CatchClause clause = new CatchClause() { CatchBlock = Node<BlockStatement>(m, "body") };
					QualifiedName exceptionType = Node<QualifiedName>(m, "type");
					// The declarator starts at the type; its end moves to the name's end when
					// there is a name, otherwise it keeps the span of the type alone.
					if (exceptionType != null) {
						clause.VariableDeclarator = new VariableDeclarator() { Name = Node<SimpleName>(m, "name"), Type = exceptionType, Kind = VariableDeclaratorKind.Variable };
						SetOffsets(clause.VariableDeclarator, exceptionType);
						if (clause.VariableDeclarator.Name != null)
							clause.VariableDeclarator.EndOffset = clause.VariableDeclarator.Name.EndOffset;
					}
					return clause;
				});

			// Catches and finally are both optional in the grammar, so "try { }" alone is
			// accepted; FinallyBlock is null when there is no finally.
			tryStatement.Production =
				(this.T(CSharpTokenId.Try) + block["body"] + catchClause.ZeroOrMore().SetLabel("catches") + (this.T(CSharpTokenId.Finally) + block["finally"]).Optional())
				> Build(m => {
					TryStatement tryNode = new TryStatement() { TryBlock = Node<BlockStatement>(m, "body"), FinallyBlock = Node<BlockStatement>(m, "finally") };
					foreach (CatchClause clause in Children<CatchClause>(m, "catches"))
						tryNode.CatchClauses.Add(clause);
					return tryNode;
				});

			// "case x:" passes the case expression through, while "default:" becomes a marker node
			// with the value "default".
			switchLabel.Production =
				((this.T(CSharpTokenId.Case) + expression["value"] + @colon) > AstFrom("value"))
				| ((this.T(CSharpTokenId.Default) + @colon) > Build(m => new DefaultAstNode() { Value = "default" }));

			// A section needs at least one label and may have no statements, so "case 1: case 2:
			// return;" gives one section with two labels.
			switchSection.Production =
				(switchLabel.OneOrMore().SetLabel("labels") + statement.OnError(this.ErrorStatement).ZeroOrMore().SetLabel("statements"))
				> Build(m => {
					SwitchSection section = new SwitchSection();
					// A default label adds no expression
					foreach (Expression label in Children<Expression>(m, "labels"))
						section.Labels.Add(label);
					foreach (Statement child in Children<Statement>(m, "statements"))
						section.Statements.Add(child);
					return section;
				});

			// The sections are added in source order; a switch with no sections is accepted.
			switchStatement.Production =
				(this.T(CSharpTokenId.Switch) + @openParenthesis + expression["expr"] + @closeParenthesis + @openCurlyBracket + switchSection.ZeroOrMore().SetLabel("sections") + @closeCurlyBracket)
				> Build(m => {
					SwitchStatement switchNode = new SwitchStatement() { Expression = Node<Expression>(m, "expr") };
					foreach (SwitchSection section in Children<SwitchSection>(m, "sections"))
						switchNode.Sections.Add(section);
					return switchNode;
				});

			// The resource is read through ForInitializer, so both "using (var s = Open())" and
			// "using (s)" match; the first becomes a VariableDeclarationExpression.
			usingStatement.Production =
				(this.T(CSharpTokenId.Using) + @openParenthesis + forInitializer["resource"] + @closeParenthesis + embeddedStatement["child"])
				> Build(m => new UsingStatement() { ResourceAcquisition = Node<Expression>(m, "resource"), ChildStatement = Node<Statement>(m, "child") });

			lockStatement.Production =
				(this.T(CSharpTokenId.Lock) + @openParenthesis + expression["expr"] + @closeParenthesis + embeddedStatement["child"])
				> Build(m => new LockStatement() { Expression = Node<Expression>(m, "expr"), ChildStatement = Node<Statement>(m, "child") });

			// The statement form requires a block, while CheckedExpression takes a parenthesised
			// expression; the predicate set earlier chooses between them.
			checkedStatement.Production =
				(this.T(CSharpTokenId.Checked) + block["body"])
				> Build(m => new CheckedStatement() { ChildStatement = Node<Statement>(m, "body") });

			uncheckedStatement.Production =
				(this.T(CSharpTokenId.Unchecked) + block["body"])
				> Build(m => new UncheckedStatement() { ChildStatement = Node<Statement>(m, "body") });

			// "unsafe" followed by a block is a statement; as a modifier, unsafe goes through
			// Modifier instead.
			unsafeStatement.Production =
				(this.T(CSharpTokenId.Unsafe) + block["body"])
				> Build(m => new UnsafeStatement() { ChildStatement = Node<Statement>(m, "body") });

			#endregion

			#region Expressions

			#region Query expressions

			// "Type name" or "name"
			typedRangeVariable.Production = (type["type"] + simpleName["name"]) > Build(m => new RangeVariableDeclarator() { Type = Node<QualifiedName>(m, "type"), Name = Node<SimpleName>(m, "name") });
			// "from int x in xs" takes the typed form when IsTypedRangeVariable agrees; otherwise
			// only the name is kept and Type stays unset.
			rangeVariable.Production =
				(typedRangeVariable["variable"] > AstFrom("variable"))
				| (simpleName["name"] > Build(m => new RangeVariableDeclarator() { Name = Node<SimpleName>(m, "name") }));

			fromClause.Production =
				(this.T(CSharpTokenId.From) + rangeVariable["variable"] + this.T(CSharpTokenId.In) + expression["source"])
				> Build(m => {
					// The declarator is built first with only a type and a name; the source is
					// added here and its end offset moves to the end of the source, so "from c in
					// customers" spans from c to the end of customers.
					RangeVariableDeclarator declarator = Node<RangeVariableDeclarator>(m, "variable");
					declarator.Source = Node<Expression>(m, "source");
					declarator.EndOffset = declarator.Source.EndOffset;
					FromQueryOperator from = new FromQueryOperator();
					from.Declarators.Add(declarator);
					return from;
				});

			// "let y = x * 2" becomes a projection whose range variable y is given the value x *
			// 2.
			letClause.Production =
				(this.T(CSharpTokenId.Let) + simpleName["name"] + @assignment + expression["value"])
				> Build(m => new LetQueryOperator() { Projection = CreateRangeVariableDeclaration(Node<SimpleName>(m, "name"), Node<Expression>(m, "value")) });

			whereClause.Production =
				(this.T(CSharpTokenId.Where) + expression["condition"])
				> Build(m => new WhereQueryOperator() { ConditionExpression = Node<Expression>(m, "condition") });

			// "join o in orders on c.Id equals o.CustomerId" fills the declarator and both keys;
			// adding "into g" creates a projection named g with no expression, and without into
			// Projection stays null.
			joinClause.Production =
				(this.T(CSharpTokenId.Join) + rangeVariable["variable"] + this.T(CSharpTokenId.In) + expression["source"] + this.T(CSharpTokenId.On) + expression["left"]
					+ this.T(CSharpTokenId.EqualsKeyword) + expression["right"] + (this.T(CSharpTokenId.Into) + simpleName["into"]).Optional())
				> Build(m => {
					RangeVariableDeclarator declarator = Node<RangeVariableDeclarator>(m, "variable");
					declarator.Source = Node<Expression>(m, "source");
					declarator.EndOffset = declarator.Source.EndOffset;
					SimpleName into = Node<SimpleName>(m, "into");
					return new JoinQueryOperator() {
						Declarator = declarator, LeftKeyExpression = Node<Expression>(m, "left"), RightKeyExpression = Node<Expression>(m, "right"),
						Projection = (into != null ? CreateRangeVariableDeclaration(into, null) : null)
					};
				});

			// The direction is decided by text: "descending" gives Descending, "ascending" gives
			// Ascending, and no keyword gives Default.
			ordering.Production =
				(expression["expr"] + this.Alternation(CSharpTokenId.Ascending, CSharpTokenId.Descending)["direction"].Optional())
				> Build(m => new Ordering() {
					Expression = Node<Expression>(m, "expr"),
					Direction = (Text(m, "direction") == "descending" ? OrderingDirection.Descending : (Text(m, "direction") == "ascending" ? OrderingDirection.Ascending : OrderingDirection.Default))
				});

			// "orderby a, b descending" gives two orderings, the first with the default direction
			// and the second descending.
			orderbyClause.Production =
				(this.T(CSharpTokenId.Orderby) + ordering["first"] + ((@comma + ordering["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest"))
				> Build(m => {
					OrderByQueryOperator orderBy = new OrderByQueryOperator();
					foreach (Ordering item in Prepend(Node<Ordering>(m, "first"), Children<Ordering>(m, "rest")))
						orderBy.Orderings.Add(item);
					return orderBy;
				});

			// Each body clause begins with its own contextual keyword, which picks the
			// alternative.
			queryBodyClause.Production =
				(fromClause["clause"] > AstFrom("clause"))
				| (letClause["clause"] > AstFrom("clause"))
				| (whereClause["clause"] > AstFrom("clause"))
				| (joinClause["clause"] > AstFrom("clause"))
				| (orderbyClause["clause"] > AstFrom("clause"));

			// "group x by key" keeps the grouped element as the projection
			selectOrGroupClause.Production =
				((this.T(CSharpTokenId.Select) + expression["projection"])
					> Build(m => new SelectQueryOperator() { Projection = CreateRangeVariableDeclaration(null, Node<Expression>(m, "projection")) }))
				| ((this.T(CSharpTokenId.Group) + expression["element"] + this.T(CSharpTokenId.By) + expression["key"])
					> Build(m => new GroupQueryOperator() { Projection = CreateRangeVariableDeclaration(null, Node<Expression>(m, "element")), Key = CreateRangeVariableDeclaration(null, Node<Expression>(m, "key")) }));

			// A continuation ("into g") starts a new query over the result
			queryExpression.Production =
				(fromClause["from"] + queryBodyClause.ZeroOrMore().SetLabel("body") + selectOrGroupClause["end"]
					+ ((this.T(CSharpTokenId.Into) + simpleName["into"] + queryBodyClause.ZeroOrMore().SetLabel("intoBody") + selectOrGroupClause["intoEnd"])
						> Build(m => {
							// The continuation is turned into a new from clause over the "into"
							// name, with that name's offsets, followed by its own body clauses and
							// its closing select or group, all returned as one list.
							FromQueryOperator from = new FromQueryOperator();
							from.Declarators.Add(CloneOffsets(new RangeVariableDeclarator() { Name = Node<SimpleName>(m, "into") }, Node(m, "into")));
							return List(new IAstNode[] { from }.Concat(Children<QueryOperator>(m, "intoBody")).Concat(new IAstNode[] { Node(m, "intoEnd") }));
						})).Optional().SetLabel("continuation"))
				> Build(m => {
					// The operators are added in source order: the from clause, the body clauses,
					// the select or group clause, then any continuation. For "from x in xs select
					// x into y where y > 0 select y" that is from, select, from, where, select.
					// The Optional allows at most one continuation here.
					QueryExpression query = new QueryExpression();
					foreach (QueryOperator queryOperator in new QueryOperator[] { Node<QueryOperator>(m, "from") }.Concat(Children<QueryOperator>(m, "body"))
							.Concat(new QueryOperator[] { Node<QueryOperator>(m, "end") }).Concat(Children<QueryOperator>(m, "continuation")))
						query.QueryOperators.Add(queryOperator);
					return query;
				});

			#endregion

			// Each marker's value is later passed to ParseOperator: "+=" gives "Addition", ">>="
			// gives "RightShift", and plain "=" gives "Unknown".
			assignmentOperator.Production =
				(@assignment > Ast("Unknown"))
				| (this.T(CSharpTokenId.AdditionAssignment) > Ast("Addition"))
				| (this.T(CSharpTokenId.SubtractionAssignment) > Ast("Subtraction"))
				| (this.T(CSharpTokenId.MultiplicationAssignment) > Ast("Multiplication"))
				| (this.T(CSharpTokenId.DivisionAssignment) > Ast("Division"))
				| (this.T(CSharpTokenId.ModulusAssignment) > Ast("Modulus"))
				| (this.T(CSharpTokenId.AndAssignment) > Ast("BitwiseAnd"))
				| (this.T(CSharpTokenId.OrAssignment) > Ast("BitwiseOr"))
				| (this.T(CSharpTokenId.ExclusiveOrAssignment) > Ast("ExclusiveOr"))
				| (this.T(CSharpTokenId.LeftShiftAssignment) > Ast("LeftShift"))
				| (this.T(CSharpTokenId.RightShiftAssignment) > Ast("RightShift"));

			// Assignment is right-associative: "a = b = c" is "a = (b = c)"; in an object initializer a member may be
			// assigned a collection initializer ("Items = { 1, 2 }")
			expression.Production =
				(queryExpression["query"] > AstFrom("query"))
				| (lambdaExpression["lambda"] > AstFrom("lambda"))
				| ((conditionalExpression["left"] + (assignmentOperator["op"] + variableInitializer["right"]).Optional())
					> Build(m => {
						// With no assignment operator the conditional expression is returned
						// unchanged; "a += 1" becomes an AssignmentExpression whose operator comes
						// from ParseOperator("Addition").
						Expression left = Node<Expression>(m, "left");
						IAstNode op = Node(m, "op");
						if (op == null)
							return left;
						return new AssignmentExpression() { LeftExpression = left, Operator = ParseOperator(op.Value), RightExpression = Node<Expression>(m, "right") };
					}));

			conditionalExpression.Production =
				(nullCoalescingExpression["condition"] + (@question + expression["true"] + @colon + expression["false"]).Optional())
				> Build(m => {
					// The presence of the true branch decides whether a conditional is built;
					// without "?" the operand is returned as it is. Both branches are full
					// expressions.
					Expression condition = Node<Expression>(m, "condition");
					if (Node(m, "true") == null)
						return condition;
					return new ConditionalExpression() { ConditionExpression = condition, TrueExpression = Node<Expression>(m, "true"), FalseExpression = Node<Expression>(m, "false") };
				});

			// "a ?? b" is right-associative and has no operator kind of its own; it keeps the left expression's type
			nullCoalescingExpression.Production =
				(conditionalOrExpression["left"] + (this.T(CSharpTokenId.NullCoalescing) + nullCoalescingExpression["right"]).Optional())
				> Build(m => {
					// "x ?? y" is rewritten as "(x) != null ? x : y": the condition compares a
					// parenthesised copy of the left side's offsets with a null literal by
					// reference inequality, the true branch is x and the false branch is y.
					Expression left = Node<Expression>(m, "left");
					Expression right = Node<Expression>(m, "right");
					if (right == null)
						return left;
					return new ConditionalExpression() {
						ConditionExpression = new BinaryOperatorExpression() { LeftExpression = CloneOffsets(new ParenthesizedExpression() { ChildExpression = left }, left), Operator = OperatorKind.ReferenceInequality, RightExpression = new LiteralExpression() { Kind = LiteralExpressionKind.Null } },
						TrueExpression = left,
						FalseExpression = right
					};
				});

			// Each level names the next tighter level as its operand, itself, its operator markers
			// and the operator kinds those markers may produce, so precedence follows the chain
			// from || down to * / %.
			conditionalOrExpression.Production = this.BinaryLevel(conditionalAndExpression, conditionalOrExpression, this.T(CSharpTokenId.ConditionalOr) > Ast("ConditionalOr"), OperatorKind.ConditionalOr);
			conditionalAndExpression.Production = this.BinaryLevel(inclusiveOrExpression, conditionalAndExpression, this.T(CSharpTokenId.ConditionalAnd) > Ast("ConditionalAnd"), OperatorKind.ConditionalAnd);
			inclusiveOrExpression.Production = this.BinaryLevel(exclusiveOrExpression, inclusiveOrExpression, this.T(CSharpTokenId.BitwiseOr) > Ast("BitwiseOr"), OperatorKind.BitwiseOr);
			exclusiveOrExpression.Production = this.BinaryLevel(andExpression, exclusiveOrExpression, this.T(CSharpTokenId.ExclusiveOr) > Ast("ExclusiveOr"), OperatorKind.ExclusiveOr);
			andExpression.Production = this.BinaryLevel(equalityExpression, andExpression, this.T(CSharpTokenId.BitwiseAnd) > Ast("BitwiseAnd"), OperatorKind.BitwiseAnd);
			// The marker values ValueEquality and ValueInequality name the kinds listed after
			// them.
			equalityExpression.Production = this.BinaryLevel(relationalExpression, equalityExpression,
				(this.T(CSharpTokenId.Equality) > Ast("ValueEquality")) | (this.T(CSharpTokenId.Inequality) > Ast("ValueInequality")), OperatorKind.ValueEquality, OperatorKind.ValueInequality);

			// "x is T" and "x as T" take a type on the right
			relationalExpression.Production =
				(shiftExpression["first"] + (
					((this.Alternation(CSharpTokenId.LessThan, CSharpTokenId.GreaterThan, CSharpTokenId.LessThanEqual, CSharpTokenId.GreaterThanEqual)["op"] + shiftExpression["right"])
						> Build(m => new BinaryOperatorExpression() { Operator = ParseRelationalOperator(Text(m, "op")), RightExpression = Node<Expression>(m, "right") }))
					| ((this.T(CSharpTokenId.Is) + type["type"]) > Build(m => new IsTypeOfExpression() { Type = Node<QualifiedName>(m, "type") }))
					| ((this.T(CSharpTokenId.As) + type["type"]) > Build(m => new TryCastExpression() { Type = Node<QualifiedName>(m, "type") }))
					).ZeroOrMore().SetLabel("rest"))
				> Build(m => {
					// Each suffix is built without a left operand, and this loop folds them from
					// the left: "a < b is T" becomes an is-test on "a < b". Every step also moves
					// the new node's start to the start of the left operand.
					Expression left = Node<Expression>(m, "first");
					foreach (Expression next in Children<Expression>(m, "rest")) {
						BinaryOperatorExpression binary = next as BinaryOperatorExpression;
						if (binary != null)
							binary.LeftExpression = left;
						else if (next is IsTypeOfExpression)
							((IsTypeOfExpression)next).ChildExpression = left;
						else if (next is TryCastExpression)
							((TryCastExpression)next).ChildExpression = left;
						next.StartOffset = left.StartOffset;
						left = next;
					}
					return left;
				});

			// ">>" is read as two '>' tokens (so that type arguments can close), so a shift right is two adjacent '>'
			shiftOperator.Production =
				(this.T(CSharpTokenId.LeftShift) > Ast("LeftShift"))
				| ((@greaterThan + @greaterThan) > Ast("RightShift"));
			// The shift marker comes from ShiftOperator, so "<<" gives LeftShift and two adjacent
			// '>' give RightShift.
			shiftExpression.Production = this.BinaryLevel(additiveExpression, shiftExpression, shiftOperator["op"] > AstFrom("op"), OperatorKind.LeftShift, OperatorKind.RightShift);

			additiveExpression.Production = this.BinaryLevel(multiplicativeExpression, additiveExpression,
				(this.T(CSharpTokenId.Addition) > Ast("Addition")) | (this.T(CSharpTokenId.Subtraction) > Ast("Subtraction")), OperatorKind.Addition, OperatorKind.Subtraction);
			multiplicativeExpression.Production = this.BinaryLevel(unaryExpression, multiplicativeExpression,
				(this.T(CSharpTokenId.Multiplication) > Ast("Multiplication")) | (this.T(CSharpTokenId.Division) > Ast("Division")) | (this.T(CSharpTokenId.Modulus) > Ast("Modulus")), OperatorKind.Multiplication, OperatorKind.Division, OperatorKind.Modulus);

			// A cast is tried first when its predicate agrees; then prefix operators, including
			// '&' for an address and '*' for a dereference, which recurse so "- -x" nests; then
			// await; then a primary expression.
			unaryExpression.Production =
				(castExpression["expr"] > AstFrom("expr"))
				| ((this.Alternation(CSharpTokenId.Addition, CSharpTokenId.Subtraction, CSharpTokenId.Negation, CSharpTokenId.OnesComplement, CSharpTokenId.Increment, CSharpTokenId.Decrement,
						CSharpTokenId.BitwiseAnd, CSharpTokenId.Multiplication)["op"] + unaryExpression["child"])
					> Build(m => new UnaryOperatorExpression() { Operator = ParseUnaryOperator(Text(m, "op")), ChildExpression = Node<Expression>(m, "child") }))
				| (awaitExpression["expr"] > AstFrom("expr"))
				| (primaryExpression["expr"] > AstFrom("expr"));

			awaitExpression.Production =
				(this.T(CSharpTokenId.Await) + unaryExpression["child"])
				> Build(m => new AwaitExpression() { ChildExpression = Node<Expression>(m, "child") });

			// The operand is a unary expression, so "(int)-x" applies the cast to "-x".
			castExpression.Production =
				(@openParenthesis + type["type"] + @closeParenthesis + unaryExpression["child"])
				> Build(m => new CastExpression() { Type = Node<QualifiedName>(m, "type"), ChildExpression = Node<Expression>(m, "child") });

			// Suffixes are applied in source order, so "a.b(c)[0]++" applies member access b, then
			// the call with c, then the element access, then the post-increment.
			primaryExpression.Production =
				(primaryPrefix["first"] + primarySuffix.ZeroOrMore().SetLabel("suffixes"))
				> Build(m => ApplyPrimarySuffixes(Node<Expression>(m, "first"), Children<IAstNode>(m, "suffixes")));

			// Each suffix is built without its target, which ApplyPrimarySuffixes fills in
			primarySuffix.Production =
				((@dot + simpleNameExpression["name"]) > Build(m => new MemberAccess() { Name = Node<SimpleName>(m, "name") }))
				| ((this.T(CSharpTokenId.PointerMemberAccess) + simpleNameExpression["name"]) > Build(m => new MemberAccess() { Name = Node<SimpleName>(m, "name"), Kind = MemberAccessKind.Pointer }))
				| (argumentList["arguments"] > Build(m => {
					// Only the arguments are recorded; ApplyPrimarySuffixes supplies the target
					// being invoked.
					InvocationExpression invocation = new InvocationExpression();
					foreach (Argument arg in Children<Argument>(m, "arguments"))
						invocation.Arguments.Add(arg);
					return invocation;
				}))
				| ((@openSquareBracket + argument["first"] + ((@comma + argument["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest") + @closeSquareBracket)
					> Build(m => {
						// An element access is an invocation of the indexer
						InvocationExpression invocation = new InvocationExpression();
						foreach (Argument arg in Prepend(Node<Argument>(m, "first"), Children<Argument>(m, "rest")))
							invocation.Arguments.Add(arg);
						return invocation;
					}))
				| (this.T(CSharpTokenId.Increment) > Build(m => new UnaryOperatorExpression() { Operator = OperatorKind.PostIncrement }))
				| (this.T(CSharpTokenId.Decrement) > Build(m => new UnaryOperatorExpression() { Operator = OperatorKind.PostDecrement }));

			// Keeps only the name; the colon is matched and dropped.
			argumentName.Production = (simpleName["name"] + @colon) > AstFrom("name");

			argument.Production =
				(argumentName["name"].Optional() + this.Alternation(CSharpTokenId.Ref, CSharpTokenId.Out)["modifier"].Optional() + expression["expr"])
				> Build(m => {
					SimpleName name = Node<SimpleName>(m, "name");
					// Name is null for a positional argument and "x" for "x: 1".
					return new Argument() { Name = (name != null ? name.Text : null), Expression = Node<Expression>(m, "expr") };
				});

			// "()" is accepted and yields an empty list, just as for parameter lists.
			argumentList.Production =
				(@openParenthesis + (argument["first"] + ((@comma + argument["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest")).Optional() + @closeParenthesis)
				> Build(m => List(Prepend(Node<Argument>(m, "first"), Children<Argument>(m, "rest")).Cast<IAstNode>()));

			// CreateLiteral receives the token text, for example "0x1F", "'a'" or "null".
			literal.Production =
				this.Alternation(CSharpTokenId.NumberLiteralDecimal, CSharpTokenId.NumberLiteralHex, CSharpTokenId.NumberLiteralReal, CSharpTokenId.CharacterLiteral,
					CSharpTokenId.StringLiteral, CSharpTokenId.VerbatimStringLiteral, CSharpTokenId.True, CSharpTokenId.False, CSharpTokenId.Null)["value"]
				> Build(m => CreateLiteral(Text(m, "value")));

			genericTypeArguments.Production = typeArgumentList["args"] > AstFrom("args");

			// "List<int>" in an expression gives a SimpleName List with int in TypeArguments; the
			// type arguments are only read when their predicate agrees.
			simpleNameExpression.Production =
				(this.identifierOrContextualKeyword["name"] + genericTypeArguments["args"].Optional())
				> Build(m => {
					SimpleName name = Node<SimpleName>(m, "name");
					foreach (QualifiedName typeArgument in Children<QualifiedName>(m, "args"))
						name.TypeArguments.Add(typeArgument);
					return name;
				});

			// Keeps the parentheses as a node instead of returning the inner expression.
			parenthesizedExpression.Production =
				(@openParenthesis + expression["child"] + @closeParenthesis)
				> Build(m => new ParenthesizedExpression() { ChildExpression = Node<Expression>(m, "child") });

			// Reuses ArrayInitializer, so "{ A = 1, B = 2 }" is read as a list of assignment
			// expressions.
			objectOrCollectionInitializer.Production = arrayInitializer["init"] > AstFrom("init");

			// After the type: "(args) { init }", "{ init }", "[n, m][] { items }" or "[] { items }"
			objectCreationTail.Production =
				((rankSpecifier.OneOrMore().SetLabel("ranks") + arrayInitializer["init"])
					> Build(m => CreateObjectCreationTail(null, Children<IAstNode>(m, "ranks"), null, Node<InitializerExpression>(m, "init"))))
				| ((@openSquareBracket + expression["first"] + ((@comma + expression["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest") + @closeSquareBracket
						+ rankSpecifier.ZeroOrMore().SetLabel("ranks") + arrayInitializer["init"].Optional())
					> Build(m => CreateObjectCreationTail(Prepend(Node<Expression>(m, "first"), Children<Expression>(m, "rest")).ToList(), Children<IAstNode>(m, "ranks"), null, Node<InitializerExpression>(m, "init"))))
				| ((argumentList["arguments"] + objectOrCollectionInitializer["init"].Optional())
					> Build(m => CreateObjectCreationTail(null, null, Children<Argument>(m, "arguments"), Node<InitializerExpression>(m, "init"))))
				| (objectOrCollectionInitializer["init"]
					> Build(m => CreateObjectCreationTail(null, null, null, Node<InitializerExpression>(m, "init"))));

			// "new T…", "new[] { items }" and "new { A = 1 }"
			objectCreationTarget.Production =
				((baseType["type"] + (@question > Ast("?")).Optional().SetLabel("nullable") + objectCreationTail["tail"].Optional())
					> Build(m => {
						// A missing tail (a bare "new T") still produces an empty creation node,
						// so the type can always be attached.
						ObjectCreationExpression creation = Node<ObjectCreationExpression>(m, "tail") ?? new ObjectCreationExpression();
						QualifiedName typeName = Node<QualifiedName>(m, "type");
						List<IAstNode> suffixes = new List<IAstNode>();
						// A '?' after the type is applied before any array ranks, so "new int?[3]"
						// gives a nullable int array.
						if (Node(m, "nullable") != null)
							suffixes.Add(new DefaultAstNode() { Value = "?" });
						if (creation.Value != null) {
							// The tail keeps the ranks of an array creation in its value
							foreach (string rank in creation.Value.Split(' ').Where(r => r.Length > 0))
								suffixes.Add(new DefaultAstNode() { Value = rank });
							creation.Value = null;
						}
						creation.Type = ApplyTypeSuffixes(typeName, suffixes);
						return creation;
					}))
				| ((rankSpecifier["rank"] + arrayInitializer["init"]) > Build(m => new ObjectCreationExpression() { Initializer = Node<InitializerExpression>(m, "init") }))
				| (arrayInitializer["init"] > Build(m => new ObjectCreationExpression() { Initializer = Node<InitializerExpression>(m, "init") }));

			// The keyword "new" is dropped and the node built by ObjectCreationTarget is returned
			// unchanged; "new[] { 1, 2 }" and "new { A = 1 }" get an initializer but no type.
			objectCreationExpression.Production =
				(this.T(CSharpTokenId.New) + objectCreationTarget["creation"])
				> Build(m => Node<ObjectCreationExpression>(m, "creation"));

			unboundTypeName.Production =
				(this.identifierOrContextualKeyword["name"] + @lessThan + @comma.ZeroOrMore().SetLabel("commas") + @greaterThan
					+ ((@dot + typeNameSegment["part"]) > AstFrom("part")).ZeroOrMore().SetLabel("rest"))
				> Build(m => {
					SimpleName name = Node<SimpleName>(m, "name");
					// The loop runs once more than the number of commas: "Dictionary<,>" has one
					// comma, so i takes 1 and 0 and two empty type arguments are added; "List<>"
					// gets one.
					for (int i = Children<IAstNode>(m, "commas").Count(); i >= 0; i--)
						name.TypeArguments.Add(new QualifiedName());
					return CreateQualifiedName(false, null, new SimpleName[] { name }.Concat(Children<SimpleName>(m, "rest")));
				});

			// The unbound form is tried first, under its predicate; any other type goes through
			// Type.
			typeofType.Production =
				(unboundTypeName["type"] > AstFrom("type"))
				| (type["type"] > AstFrom("type"));

			typeofExpression.Production =
				(this.T(CSharpTokenId.Typeof) + @openParenthesis + typeofType["type"] + @closeParenthesis)
				> Build(m => new TypeOfExpression() { Type = Node<QualifiedName>(m, "type") });

			defaultValueExpression.Production =
				(this.T(CSharpTokenId.Default) + @openParenthesis + type["type"] + @closeParenthesis)
				> Build(m => new DefaultValueExpression() { Type = Node<QualifiedName>(m, "type") });

			// sizeof, like typeof and default, takes a full type, including suffixes such as '*'
			// and '?'.
			sizeofExpression.Production =
				(this.T(CSharpTokenId.Sizeof) + @openParenthesis + type["type"] + @closeParenthesis)
				> Build(m => new SizeOfExpression() { Type = Node<QualifiedName>(m, "type") });

			// The expression form requires parentheses; the statement form with a block is handled
			// by CheckedStatement.
			checkedExpression.Production =
				(this.T(CSharpTokenId.Checked) + @openParenthesis + expression["child"] + @closeParenthesis)
				> Build(m => new CheckedExpression() { ChildExpression = Node<Expression>(m, "child") });

			uncheckedExpression.Production =
				(this.T(CSharpTokenId.Unchecked) + @openParenthesis + expression["child"] + @closeParenthesis)
				> Build(m => new UncheckedExpression() { ChildExpression = Node<Expression>(m, "child") });

			// "int x" or "x"; the type of an implicitly typed parameter is left empty
			typedLambdaParameter.Production =
				(type["type"] + simpleName["name"])
				> Build(m => new ParameterDeclaration() { Type = Node<QualifiedName>(m, "type"), Name = Node<SimpleName>(m, "name") });

			// The typed form is tried when IsTypedLambdaParameter agrees; otherwise only the name
			// is kept.
			lambdaParameterCore.Production =
				(typedLambdaParameter["parameter"] > AstFrom("parameter"))
				| (simpleName["name"] > Build(m => new ParameterDeclaration() { Name = Node<SimpleName>(m, "name") }));

			// Modifiers are mapped and OR-ed in the same way as for method parameters, so "(ref
			// int x) => ..." gets the ref flag; lambdas take no default values.
			lambdaParameter.Production =
				(parameterModifier.ZeroOrMore().SetLabel("modifiers") + lambdaParameterCore["parameter"])
				> Build(m => {
					ParameterDeclaration parameterNode = Node<ParameterDeclaration>(m, "parameter");
					foreach (IAstNode modifierNode in Children<IAstNode>(m, "modifiers"))
						parameterNode.Modifiers |= GetParameterModifier(modifierNode.Value);
					return parameterNode;
				});

			lambdaBody.Production =
				(block["body"] > AstFrom("body"))
				| (expression["expr"] > Build(m => {
					// An expression body is wrapped in a ReturnStatement with the expression's
					// offsets, so "x => x * 2" yields one return statement and a lambda's body is
					// always a list of statements.
					Expression expr = Node<Expression>(m, "expr");
					return CloneOffsets(new ReturnStatement() { Expression = expr }, expr);
				}));

			lambdaExpression.Production =
				(this.T(CSharpTokenId.Async)["async"].Optional()
					+ lambdaParameters["parameters"] + @lambda + lambdaBody["body"])
				> Build(m => {
					// "async" is matched under its own label, and its presence alone sets
					// Modifiers to Async.
					LambdaExpression lambdaNode = new LambdaExpression();
					if (Node(m, "async") != null)
						lambdaNode.Modifiers = Modifiers.Async;
					foreach (ParameterDeclaration parameterNode in Children<ParameterDeclaration>(m, "parameters"))
						lambdaNode.Parameters.Add(parameterNode);
					// AddStatements gets either the BlockStatement of a block body or the
					// ReturnStatement built for an expression body.
					AddStatements(lambdaNode.Statements, Node(m, "body"));
					return lambdaNode;
				});

			// "(a, b)" and "()" give a list of parameters; a bare "x" gives a one-item list whose
			// parameter takes the offsets of the name.
			lambdaParameters.Production =
				((@openParenthesis + (lambdaParameter["first"] + ((@comma + lambdaParameter["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest")).Optional() + @closeParenthesis)
					> Build(m => List(Prepend(Node<ParameterDeclaration>(m, "first"), Children<ParameterDeclaration>(m, "rest")).Cast<IAstNode>())))
				| (simpleName["single"] > Build(m => {
					SimpleName single = Node<SimpleName>(m, "single");
					return List(new IAstNode[] { CloneOffsets(new ParameterDeclaration() { Name = single }, single) });
				}));

			// The parameter list is optional, so "delegate { }" yields an anonymous method with no
			// parameters.
			anonymousMethodExpression.Production =
				(this.T(CSharpTokenId.Delegate) + parameterList["parameters"].Optional() + block["body"])
				> Build(m => {
					AnonymousMethodExpression method = new AnonymousMethodExpression();
					foreach (ParameterDeclaration parameterNode in Children<ParameterDeclaration>(m, "parameters"))
						method.Parameters.Add(parameterNode);
					AddStatements(method.Statements, Node(m, "body"));
					return method;
				});

			// A native type keyword in an expression ("int.Parse") stands for its global::System type
			nativeTypeExpression.Production =
				nativeType["type"]
				> Build(m => {
					// The keyword is turned into a member access on global::System using the last
					// identifier of the type CreateNativeType builds; the member that follows,
					// such as ".Parse", is added later as a suffix by PrimaryExpression.
					QualifiedName typeName = Node<QualifiedName>(m, "type");
					return new MemberAccess() {
						TargetExpression = new MemberAccess() { Kind = MemberAccessKind.Global, Name = new SimpleName() { Text = "System" } },
						Name = new SimpleName() { Text = typeName.Identifiers[typeName.Identifiers.Count - 1].Text }
					};
				});

			// base can be followed by a member access ("base.Foo") or an element access
			// ("base[i]"); either node's target is filled in by PrimaryPrefix.
			baseAccessTail.Production =
				((@dot + simpleNameExpression["name"]) > Build(m => new MemberAccess() { Name = Node<SimpleName>(m, "name") }))
				| ((@openSquareBracket + argument["first"] + ((@comma + argument["item"]) > AstFrom("item")).ZeroOrMore().SetLabel("rest") + @closeSquareBracket)
					> Build(m => {
						InvocationExpression invocation = new InvocationExpression();
						foreach (Argument arg in Prepend(Node<Argument>(m, "first"), Children<Argument>(m, "rest")))
							invocation.Arguments.Add(arg);
						return invocation;
					}));

			// "global::System" becomes a member access of Global kind with name System, and
			// "X::Foo" keeps X as the Alias; the comparison uses text because global is also read
			// as a contextual keyword.
			aliasQualifiedName.Production =
				(this.identifierOrContextualKeyword["alias"] + @doubleColon + simpleNameExpression["name"])
				> Build(m => {
					string alias = Node<SimpleName>(m, "alias").Text;
					if (alias == "global")
						return new MemberAccess() { Kind = MemberAccessKind.Global, Name = Node<SimpleName>(m, "name") };
					return new MemberAccess() { Alias = alias, Name = Node<SimpleName>(m, "name") };
				});

			// Literals come first so that true, false and null are not read as names;
			// alias-qualified names come before plain names because both start with a name, and
			// they are gated by their predicate.
			primaryPrefix.Production =
				(literal["expr"] > AstFrom("expr"))
				| (aliasQualifiedName["expr"] > AstFrom("expr"))
				| (simpleNameExpression["expr"] > AstFrom("expr"))
				| (nativeTypeExpression["expr"] > AstFrom("expr"))
				| (parenthesizedExpression["expr"] > AstFrom("expr"))
				| (this.T(CSharpTokenId.This) > Build(m => new InstanceExpression()))
				| ((this.T(CSharpTokenId.Base)["base"] + baseAccessTail["tail"])
					> Build(m => {
						// The base members are reached through an instance of the containing type
						Expression access = Node<Expression>(m, "tail");
						// A new instance expression with the offsets of the base token becomes the
						// target of the member access or indexer invocation, so "base.Foo()" is
						// built as a member of the containing instance.
						InstanceExpression instance = CloneOffsets(new InstanceExpression(), Node(m, "base"));
						if (access is MemberAccess)
							((MemberAccess)access).TargetExpression = instance;
						else if (access is InvocationExpression)
							((InvocationExpression)access).TargetExpression = instance;
						return access;
					}))
				| (objectCreationExpression["expr"] > AstFrom("expr"))
				| (typeofExpression["expr"] > AstFrom("expr"))
				| (defaultValueExpression["expr"] > AstFrom("expr"))
				| (sizeofExpression["expr"] > AstFrom("expr"))
				| (checkedExpression["expr"] > AstFrom("expr"))
				| (uncheckedExpression["expr"] > AstFrom("expr"))
				| (anonymousMethodExpression["expr"] > AstFrom("expr"));

			#endregion

			// The root
			switch (options.RootNonTerminal) {
				// An Expression root lets one expression be parsed on its own; any other
				// RootNonTerminal value falls back to the whole compilation unit.
				case DotNetGrammarRootNonTerminal.Expression:
					this.Root = expression;
					break;
				default:
					this.Root = compilationUnit;
					break;
			}
		}

	}
}
