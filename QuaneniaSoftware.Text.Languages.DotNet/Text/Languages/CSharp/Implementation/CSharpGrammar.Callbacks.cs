/*
 * Builds the parts of the C# grammar that plain EBNF cannot express: shared terminals and cached
 * token alternations, tree construction nodes that turn labelled matches into syntax tree nodes,
 * helpers that translate keywords, literals, operators and suffixes into those nodes, can-match
 * callbacks that look ahead to choose between productions starting with the same tokens, and error
 * recovery. The look-ahead callbacks advance the token reader freely, so each multi-token check
 * runs inside LookAhead, which pushes the reader's position and pops it afterwards. The terminal
 * and alternation dictionaries are instance state filled on demand while the grammar is built, so
 * asking twice for the same token or token set returns the same object.
 */
namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {
	using QuaneniaSoftware.Text.Languages.DotNet.Ast;
	using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
	using QuaneniaSoftware.Text.Lexing;
	using QuaneniaSoftware.Text.Parsing;
	using QuaneniaSoftware.Text.Parsing.Implementation;
	using QuaneniaSoftware.Text.Parsing.LLParser;
	using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;

	// The can-match callbacks that decide between productions starting with the same tokens, the error recovery and the
	// helpers that build syntax tree nodes for the productions.
	public partial class CSharpGrammar {

		/// <summary>
		/// Static and shared by every grammar instance; it only supplies each token id's key and
		/// description.
		/// </summary>
		private static CSharpTokenId tokenIdProvider = new CSharpTokenId();
		/// <summary>
		/// Keyed by the joined token keys in the order given, so Alternation(a, b) and
		/// Alternation(b, a) produce two different non-terminals.
		/// </summary>
		private Dictionary<string, NonTerminal> tokenAlternations = new Dictionary<string, NonTerminal>();

		#region Grammar building

		/// <summary>
		/// Returns the terminal of a token id, one per id.
		/// </summary>
		private Terminal T(int id) {
			// One terminal per token id; the first request creates it and stores it in the
			// terminals dictionary, and later requests return that same object.
			Terminal terminal;
			if (!this.terminals.TryGetValue(id, out terminal)) {
				// The error alias wraps the token's description in single quotes, so parse errors
				// name the expected token in quotes.
				terminal = new Terminal(id, tokenIdProvider.GetKey(id)) { ErrorAlias = "'" + tokenIdProvider.GetDescription(id) + "'" };
				this.terminals.Add(id, terminal);
			}
			return terminal;
		}

		/// <summary>
		/// Returns a non-terminal that matches one of the tokens and yields the token's node, whose value is its text.
		/// </summary>
		private NonTerminal Alternation(params int[] ids) {
			// The key is "Tokens" followed by the ids' keys joined with "_", so the same ids in
			// the same order always map to the same cached non-terminal.
			string key = "Tokens" + String.Join("_", ids.Select(id => tokenIdProvider.GetKey(id)));
			NonTerminal nonTerminal;
			if (!this.tokenAlternations.TryGetValue(key, out nonTerminal)) {
				EbnfTerm alternation = null;
				// The first branch stands alone and each later branch is or-ed onto the terms
				// built so far; every branch labels its token "token" and yields that token's node
				// as the tree.
				foreach (int id in ids) {
					EbnfProduction branch = this.T(id)["token"] > AstFrom("token");
					alternation = (alternation == null ? (EbnfTerm)branch : alternation | branch);
				}
				nonTerminal = new NonTerminal(key) { Production = alternation.ToProduction() };
				this.tokenAlternations.Add(key, nonTerminal);
			}
			return nonTerminal;
		}

		/// <summary>
		/// Returns the production of one binary operator precedence level: the operand, then optionally an operator and
		/// the rest of the level; the right-nested result is rotated to left associativity.
		/// </summary>
		private EbnfProduction BinaryLevel(NonTerminal operand, NonTerminal self, EbnfProduction operatorProduction, params OperatorKind[] operators) {
			// A new operator non-terminal is made on every call, keyed by the level's key plus
			// "Operator", so each precedence level should be built once.
			var operatorNonTerminal = new NonTerminal(self.Key + "Operator");
			operatorNonTerminal.Production = operatorProduction;
			// The production recurses on the right, so "a - b - c" first matches as a - (b - c);
			// AstLeftAssociativity rotates nested BinaryOperatorExpression nodes into (a - b) - c,
			// and BinaryOperatorKindCheck with the given operators decides which nested nodes
			// belong to this level and may be rotated.
			return
				(operand["left"] + (operatorNonTerminal["op"] + self["right"]).Optional())
				> AstLeftAssociativity<Expression, BinaryOperatorExpression>(
					AstConditional<BinaryOperatorExpression>(AstFrom("left"), AstFrom("right"))
						.SetProperty(b => b.LeftExpression, AstFrom("left"))
						.SetProperty(b => b.Operator, AstFrom("op"))
						.SetProperty(b => b.RightExpression, AstFrom("right")),
					b => b.LeftExpression, b => b.RightExpression, (b1, b2) => BinaryOperatorKindCheck(b1, b2, operators));
		}

		/// <summary>
		/// Builds a node in code from the matches of a production; the node spans the whole match.
		/// </summary>
		private sealed class BuildTreeConstructionNode : TreeConstructionNodeBase {

			/// <summary>
			/// Builds the node from the matches; it may return null, and it need not set offsets.
			/// </summary>
			private Func<IAstNodeMatchCollection, IAstNode> create;

			public BuildTreeConstructionNode(Func<IAstNodeMatchCollection, IAstNode> create) {
				this.create = create;
			}

			/// <summary>
			/// Null matches give no node, and the factory is never called for them.
			/// </summary>
			public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
				if (matches == null)
					return null;
				// Whatever offsets the factory set are replaced below by the span of the whole
				// match, so a node always covers everything its production matched.
				IAstNode node = this.create(matches);
				if (node != null) {
					node.StartOffset = matches.StartOffset;
					node.EndOffset = matches.EndOffset;
				}
				return node;
			}

		}

		/// <summary>
		/// Wraps a factory so a production's tree construction can build its node in code rather
		/// than declaratively.
		/// </summary>
		private static ITreeConstructionNode Build(Func<IAstNodeMatchCollection, IAstNode> create) {
			return new BuildTreeConstructionNode(create);
		}

		#endregion

		#region Matches

		/// <summary>
		/// Returns the text value of the labelled node, or null when the label matched nothing.
		/// </summary>
		private static string Text(IAstNodeMatchCollection matches, string label) {
			IAstNode node = Node(matches, label);
			return (node != null ? node.Value : null);
		}

		/// <summary>
		/// Null items are dropped, so the result is never null: with no items it is a
		/// DefaultAstNode without children.
		/// </summary>
		private static IAstNode List(IEnumerable<IAstNode> items) {
			DefaultAstNode list = new DefaultAstNode();
			foreach (IAstNode item in items) {
				if (item != null)
					list.Children.Add(item);
			}
			return list;
		}

		/// <summary>
		/// Copies the offsets of another node and returns the same node, so it can be used inside
		/// an object initializer or an argument.
		/// </summary>
		private static TNode CloneOffsets<TNode>(TNode node, IAstNode from) where TNode : IAstNode {
			SetOffsets(node, from);
			return node;
		}

		/// <summary>
		/// Does nothing when either node is null, so callers need not check optional matches first.
		/// </summary>
		private static void SetOffsets(IAstNode node, IAstNode from) {
			if ((node != null) && (from != null)) {
				node.StartOffset = from.StartOffset;
				node.EndOffset = from.EndOffset;
			}
		}

		/// <summary>
		/// Makes a body span from its opening to its closing bracket.
		/// </summary>
		private static void SetOffsets(IAstNode node, IAstNodeMatchCollection matches, string openLabel, string closeLabel) {
			// The start stays untouched when the opening bracket is missing, and the end falls
			// back to the end of the whole match when the closing bracket is missing, as happens
			// in incomplete code.
			IAstNode open = Node(matches, openLabel);
			IAstNode close = Node(matches, closeLabel);
			if (open != null)
				node.StartOffset = open.StartOffset;
			node.EndOffset = (close != null ? close.EndOffset : matches.EndOffset);
		}

		#endregion

		#region Node building

		private static void AddMembers(IList<IAstNode> members, IAstNodeMatchCollection matches) {
			// The using directives node, when present, goes before the members, keeping their
			// order in the source.
			IAstNode usings = Node(matches, "usings");
			if (usings != null)
				members.Add(usings);
			foreach (IAstNode member in Children<IAstNode>(matches, "members"))
				members.Add(member);
		}

		/// <summary>
		/// Moves each child of a list node into the members; the children are copied into a list
		/// first, so the loop does not depend on list.Children while its nodes are added elsewhere.
		/// </summary>
		private static void AddMembers(IList<IAstNode> members, IAstNode list) {
			if ((list != null) && list.HasChildren) {
				foreach (IAstNode member in list.Children.ToList())
					members.Add(member);
			}
		}

		/// <summary>
		/// A block body is flattened into its child statements, a lone statement is added as is,
		/// and a null or non-statement body adds nothing.
		/// </summary>
		private static void AddStatements(IList<Statement> statements, IAstNode body) {
			BlockStatement block = body as BlockStatement;
			if (block != null) {
				if (block.HasChildStatements) {
					foreach (Statement statement in block.ChildStatements.ToList())
						statements.Add(statement);
				}
			}
			else if (body is Statement)
				statements.Add((Statement)body);
		}

		/// <summary>
		/// Adds the type parameters and applies the "where" clauses to them.
		/// </summary>
		private static void AddTypeParameters(IList<TypeParameter> typeParameters, IAstNodeMatchCollection matches) {
			// Type parameters come first, because each "where" clause is then matched to one by
			// name through the clause's value.
			foreach (TypeParameter typeParameter in Children<TypeParameter>(matches, "typeParameters"))
				typeParameters.Add(typeParameter);

			foreach (IAstNode clause in Children<IAstNode>(matches, "constraints")) {
				TypeParameter typeParameter = typeParameters.FirstOrDefault(p => p.Name == clause.Value);
				// A clause naming no declared type parameter, or with no constraints, is skipped
				// silently.
				if ((typeParameter == null) || !clause.HasChildren)
					continue;
				// A constraint that is a qualified name is a type constraint; any other constraint
				// is a keyword, and keywords other than class, struct or new are ignored.
				foreach (IAstNode constraint in clause.Children.ToList()) {
					QualifiedName constraintType = constraint as QualifiedName;
					if (constraintType != null)
						typeParameter.TypeConstraints.Add(constraintType);
					else {
						switch (constraint.Value) {
							case "class":
								typeParameter.HasReferenceTypeConstraint = true;
								break;
							case "struct":
								typeParameter.HasNotNullableValueTypeConstraint = true;
								break;
							case "new":
								typeParameter.HasDefaultConstructorConstraint = true;
								break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Applies the attribute sections and modifiers matched before a declaration to it.
		/// </summary>
		private static IAstNode Decorate(IAstNodeMatchCollection matches) {
			// Only type and member declarations take the modifiers and attribute sections; any
			// other declaration is returned unchanged and those matches are dropped.
			IAstNode declaration = Node(matches, "declaration");
			Modifiers modifiers = GetModifiers(Children<IAstNode>(matches, "modifiers"));
			IEnumerable<AttributeSection> sections = Children<AttributeSection>(matches, "attributes");

			TypeDeclaration typeDeclaration = declaration as TypeDeclaration;
			if (typeDeclaration != null) {
				typeDeclaration.Modifiers = modifiers;
				foreach (AttributeSection section in sections)
					typeDeclaration.AttributeSections.Add(section);
				return typeDeclaration;
			}

			TypeMemberDeclaration memberDeclaration = declaration as TypeMemberDeclaration;
			if (memberDeclaration != null) {
				memberDeclaration.Modifiers = modifiers;
				foreach (AttributeSection section in sections)
					memberDeclaration.AttributeSections.Add(section);

				// A "const" field declares constants
				FieldDeclaration field = memberDeclaration as FieldDeclaration;
				// With the const modifier, every declarator of the field becomes a constant
				// declarator.
				if ((field != null) && ((modifiers & Modifiers.Const) == Modifiers.Const) && field.HasDeclarators) {
					foreach (VariableDeclarator declarator in field.Declarators)
						declarator.Kind = VariableDeclaratorKind.Constant;
				}
			}
			return declaration;
		}

		/// <summary>
		/// Flags are or-ed together, so repeated keywords are harmless and unknown text adds
		/// nothing; "public static" gives Public | Static.
		/// </summary>
		private static Modifiers GetModifiers(IEnumerable<IAstNode> keywords) {
			Modifiers modifiers = Modifiers.None;
			foreach (IAstNode keyword in keywords) {
				switch (keyword.Value) {
					case "public": modifiers |= Modifiers.Public; break;
					case "private": modifiers |= Modifiers.Private; break;
					case "internal": modifiers |= Modifiers.Assembly; break;
					// "protected internal" combines to FamilyOrAssembly
					case "protected": modifiers |= Modifiers.Family; break;
					case "static": modifiers |= Modifiers.Static; break;
					case "abstract": modifiers |= Modifiers.Abstract; break;
					case "virtual": modifiers |= Modifiers.Virtual; break;
					case "sealed": modifiers |= Modifiers.Final; break;
					case "override": modifiers |= Modifiers.Override; break;
					case "new": modifiers |= Modifiers.New; break;
					case "readonly": modifiers |= Modifiers.ReadOnly; break;
					case "const": modifiers |= Modifiers.Const; break;
					case "volatile": modifiers |= Modifiers.Volatile; break;
					case "extern": modifiers |= Modifiers.External; break;
					case "unsafe": modifiers |= Modifiers.Unsafe; break;
					case "partial": modifiers |= Modifiers.Partial; break;
					case "async": modifiers |= Modifiers.Async; break;
				}
			}
			return modifiers;
		}

		/// <summary>
		/// Any other text, including null, gives None.
		/// </summary>
		private static ParameterModifiers GetParameterModifier(string keyword) {
			switch (keyword) {
				case "ref": return ParameterModifiers.ByReference;
				case "out": return ParameterModifiers.Output;
				case "params": return ParameterModifiers.ParameterArray;
				case "this": return ParameterModifiers.Extension;
				default: return ParameterModifiers.None;
			}
		}

		/// <summary>
		/// Every keyword other than set, add or remove, including "get", gives Get.
		/// </summary>
		private static AccessorKind GetAccessorKind(string keyword) {
			switch (keyword) {
				case "set": return AccessorKind.Set;
				case "add": return AccessorKind.Add;
				case "remove": return AccessorKind.Remove;
				default: return AccessorKind.Get;
			}
		}

		/// <summary>
		/// An unrecognized target text gives None rather than failing.
		/// </summary>
		private static AttributeTargetKind GetAttributeTarget(string target) {
			switch (target) {
				case "assembly": return AttributeTargetKind.Assembly;
				case "module": return AttributeTargetKind.Module;
				case "field": return AttributeTargetKind.Field;
				case "event": return AttributeTargetKind.Event;
				case "method": return AttributeTargetKind.Method;
				case "param": return AttributeTargetKind.Parameter;
				case "property": return AttributeTargetKind.Property;
				case "return": return AttributeTargetKind.Return;
				case "type": return AttributeTargetKind.Type;
				default: return AttributeTargetKind.None;
			}
		}

		/// <summary>
		/// The name spans from its first identifier's start to its last identifier's end; with no
		/// identifiers the offsets are left as they are.
		/// </summary>
		private static QualifiedName CreateQualifiedName(bool isGlobal, string alias, IEnumerable<SimpleName> names) {
			QualifiedName name = new QualifiedName(alias, isGlobal, names.ToArray());
			if (name.HasIdentifiers) {
				name.StartOffset = name.Identifiers[0].StartOffset;
				name.EndOffset = name.Identifiers[name.Identifiers.Count - 1].EndOffset;
			}
			return name;
		}

		/// <summary>
		/// Returns the type a native type keyword stands for: <c>global::System.Int32</c> for <c>int</c>.
		/// </summary>
		private static QualifiedName CreateNativeType(string keyword) {
			// Every keyword except void is resolved through CSharpHelper; the full name is split
			// at each '.' into one SimpleName per part, with no offsets set.
			string fullName = (keyword == "void" ? "System.Void" : CSharpHelper.GetResolvedNativeType(keyword));
			string[] parts = fullName.Split('.');
			return new QualifiedName(null, true, parts.Select(p => new SimpleName() { Text = p }).ToArray());
		}

		/// <summary>
		/// Applies '?' (a nullable type), '*' (a pointer) and array ranks to a type.
		/// </summary>
		private static QualifiedName ApplyTypeSuffixes(QualifiedName type, IEnumerable<IAstNode> suffixes) {
			// A null type stays null, so a missing type match yields no node rather than an
			// exception.
			if (type == null)
				return null;
			// Suffixes apply in source order, each to the result of the ones before it: for "?"
			// then "[1", the type is first wrapped in System.Nullable and then the rank-1 array
			// applies to that wrapper.
			foreach (IAstNode suffix in suffixes) {
				string value = suffix.Value;
				if (value == "?") {
					// The nullable form is the global System.Nullable name with the original type
					// as its type argument, spanning from the type's start to the '?'.
					QualifiedName nullable = new QualifiedName(null, true, new SimpleName() { Text = "System" }, new SimpleName("Nullable", type)) { StartOffset = type.StartOffset, EndOffset = suffix.EndOffset };
					type = nullable;
				}
				else if (value == "*")
					type.PointerLevel++;
				else if ((value != null) && value.StartsWith("[", StringComparison.Ordinal))
					type.ArrayRankSpecifiers.Add(Int32.Parse(value.Substring(1), CultureInfo.InvariantCulture));
				// Each suffix extends the type's end to the suffix's end, so the final node covers
				// the whole written type.
				type.EndOffset = suffix.EndOffset;
			}
			return type;
		}

		/// <summary>
		/// Returns the type for another declarator of the same declaration: a node belongs to one parent only.
		/// </summary>
		private static QualifiedName CloneType(QualifiedName type, bool clone) {
			// The first declarator receives the original type node, and each later one receives a
			// clone with the same offsets.
			if ((type == null) || !clone)
				return type;
			QualifiedName result = type.Clone();
			SetOffsets(result, type);
			return result;
		}

		private static LocalVariableDeclaration CreateLocalVariableDeclaration(IAstNodeMatchCollection matches, VariableDeclaratorKind kind) {
			// "var" yields no type node, so the declarators of an implicitly typed variable have no type
			QualifiedName type = Node<QualifiedName>(matches, "type");
			LocalVariableDeclaration declaration = new LocalVariableDeclaration();
			// The first declarator and the rest are handled alike; HasDeclarators is false only
			// for the first, so only later declarators get a clone.
			foreach (VariableDeclarator declarator in Prepend(Node<VariableDeclarator>(matches, "first"), Children<VariableDeclarator>(matches, "rest"))) {
				declarator.Type = CloneType(type, declaration.HasDeclarators);
				declarator.Kind = kind;
				declaration.Declarators.Add(declarator);
			}
			return declaration;
		}

		/// <summary>
		/// The literal keeps its source text, and the kind is chosen from the text's shape.
		/// </summary>
		private static LiteralExpression CreateLiteral(string text) {
			LiteralExpression literal = new LiteralExpression() { StringValue = text };
			switch (text) {
				case "true":
					literal.Kind = LiteralExpressionKind.BooleanTrue;
					break;
				case "false":
					literal.Kind = LiteralExpressionKind.BooleanFalse;
					break;
				case "null":
					literal.Kind = LiteralExpressionKind.Null;
					break;
				default:
					// The hex test runs before the real test because hex digits overlap with real
					// suffixes: "0x1F" contains 'F' but is HexInteger, while "1f" and "1.5" are
					// Real and "10" is Integer.
					if (text.StartsWith("'", StringComparison.Ordinal))
						literal.Kind = LiteralExpressionKind.Character;
					else if (text.StartsWith("\"", StringComparison.Ordinal) || text.StartsWith("@", StringComparison.Ordinal))
						literal.Kind = LiteralExpressionKind.String;
					else if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
						literal.Kind = LiteralExpressionKind.HexInteger;
					else if ((text.IndexOfAny(new char[] { '.', 'e', 'E', 'f', 'F', 'd', 'D', 'm', 'M' }) != -1))
						literal.Kind = LiteralExpressionKind.Real;
					else
						literal.Kind = LiteralExpressionKind.Integer;
					break;
			}
			return literal;
		}

		/// <summary>
		/// Matches the text against OperatorKind member names, so "Addition" gives
		/// OperatorKind.Addition; a name that does not match gives Unknown.
		/// </summary>
		private static OperatorKind ParseOperator(string name) {
			OperatorKind kind;
			return (Enum.TryParse(name, out kind) ? kind : OperatorKind.Unknown);
		}

		/// <summary>
		/// Any text other than the first three gives GreaterThanOrEqual, so callers must pass only
		/// one of the four relational operators.
		/// </summary>
		private static OperatorKind ParseRelationalOperator(string text) {
			switch (text) {
				case "<": return OperatorKind.LessThan;
				case ">": return OperatorKind.GreaterThan;
				case "<=": return OperatorKind.LessThanOrEqual;
				default: return OperatorKind.GreaterThanOrEqual;
			}
		}

		/// <summary>
		/// Any text not listed gives Unknown.
		/// </summary>
		private static OperatorKind ParseUnaryOperator(string text) {
			switch (text) {
				case "+": return OperatorKind.Addition;
				// Negation is the unary minus (op_UnaryNegation)
				case "-": return OperatorKind.Negation;
				// The logical and the bitwise complement
				case "!":
				case "~": return OperatorKind.OnesComplement;
				case "++": return OperatorKind.PreIncrement;
				case "--": return OperatorKind.PreDecrement;
				default: return OperatorKind.Unknown;
			}
		}

		/// <summary>
		/// Puts the member accesses, invocations and postfix operators after a primary expression around it, in order.
		/// </summary>
		private static Expression ApplyPrimarySuffixes(Expression expression, IEnumerable<IAstNode> suffixes) {
			// Each suffix wraps the expression built so far: for "a.b(c)++" the member access
			// targets a, the invocation targets a.b, and the increment targets a.b(c).
			foreach (IAstNode suffix in suffixes) {
				MemberAccess memberAccess = suffix as MemberAccess;
				InvocationExpression invocation = suffix as InvocationExpression;
				UnaryOperatorExpression unary = suffix as UnaryOperatorExpression;
				if (memberAccess != null)
					memberAccess.TargetExpression = expression;
				else if (invocation != null)
					invocation.TargetExpression = expression;
				else if (unary != null)
					unary.ChildExpression = expression;
				else
					continue;
				// The wrapping node starts where its target starts and keeps its own end, so it
				// spans from the target to the end of the suffix.
				suffix.StartOffset = expression.StartOffset;
				expression = (Expression)suffix;
			}
			return expression;
		}

		/// <summary>
		/// Creates the object creation for what follows its type; the ranks of an array are kept in the value until the type is known.
		/// </summary>
		private static ObjectCreationExpression CreateObjectCreationTail(IList<Expression> lengths, IEnumerable<IAstNode> ranks, IEnumerable<Argument> arguments, InitializerExpression initializer) {
			// The ranks are stored in the node's value because the element type is only applied
			// later.
			ObjectCreationExpression creation = new ObjectCreationExpression() { Initializer = initializer };
			List<string> rankValues = new List<string>();
			if (lengths != null) {
				// Explicit lengths become a rank text of "[" plus their count, so "new int[3, 4]"
				// gives "[2" and two length arguments, placed before any constructor arguments.
				rankValues.Add("[" + lengths.Count.ToString(CultureInfo.InvariantCulture));
				foreach (Expression length in lengths)
					creation.Arguments.Add(CloneOffsets(new Argument() { Expression = length }, length));
			}
			if (ranks != null)
				rankValues.AddRange(ranks.Select(r => r.Value));
			if (arguments != null) {
				foreach (Argument argument in arguments)
					creation.Arguments.Add(argument);
			}
			// The rank texts are joined with spaces; the value stays unset when there are no
			// ranks.
			if (rankValues.Count > 0)
				creation.Value = String.Join(" ", rankValues);
			return creation;
		}

		private static RangeVariableDeclaration CreateRangeVariableDeclaration(SimpleName name, Expression source) {
			RangeVariableDeclarator declarator = new RangeVariableDeclarator() { Name = name, Source = source };
			// The name or the source may be missing, but not both, because the offsets fall back
			// from one to the other.
			declarator.StartOffset = (name != null ? name.StartOffset : source.StartOffset);
			declarator.EndOffset = (source != null ? source.EndOffset : name.EndOffset);
			RangeVariableDeclaration declaration = new RangeVariableDeclaration();
			declaration.Declarators.Add(declarator);
			SetOffsets(declaration, declarator);
			return declaration;
		}

		/// <summary>
		/// Creates an operator declaration; a unary '-' is the negation, a unary '+' stays the addition.
		/// </summary>
		private static OperatorDeclaration CreateOperatorDeclaration(IAstNodeMatchCollection matches, string op) {
			OperatorDeclaration declaration = new OperatorDeclaration() { ReturnType = Node<ReturnTypeDeclaration>(matches, "returnType") };
			foreach (ParameterDeclaration parameterNode in Children<ParameterDeclaration>(matches, "parameters"))
				declaration.Parameters.Add(parameterNode);
			// A unary operator is recognized by its single parameter, which is what tells "-" as
			// Negation from "-" as Subtraction.
			bool isUnary = (declaration.Parameters.Count == 1);
			switch (op) {
				case "implicit": declaration.Operator = OperatorKind.ImplicitCast; break;
				case "explicit": declaration.Operator = OperatorKind.ExplicitCast; break;
				case "true": declaration.Operator = OperatorKind.IsTrue; break;
				case "false": declaration.Operator = OperatorKind.IsFalse; break;
				case "-": declaration.Operator = (isUnary ? OperatorKind.Negation : OperatorKind.Subtraction); break;
				case "==": declaration.Operator = OperatorKind.ValueEquality; break;
				case "!=": declaration.Operator = OperatorKind.ValueInequality; break;
				case "<": case ">": case "<=": case ">=": declaration.Operator = ParseRelationalOperator(op); break;
				case "<<": declaration.Operator = OperatorKind.LeftShift; break;
				case ">>": declaration.Operator = OperatorKind.RightShift; break;
				case "*": declaration.Operator = OperatorKind.Multiplication; break;
				case "/": declaration.Operator = OperatorKind.Division; break;
				case "%": declaration.Operator = OperatorKind.Modulus; break;
				case "&": declaration.Operator = OperatorKind.BitwiseAnd; break;
				case "|": declaration.Operator = OperatorKind.BitwiseOr; break;
				case "^": declaration.Operator = OperatorKind.ExclusiveOr; break;
				// Any other text, including "+", "!", "~", "++" and "--", goes through
				// ParseUnaryOperator, so "+" is Addition whether it takes one or two parameters.
				default: declaration.Operator = ParseUnaryOperator(op); break;
			}
			// The parsed block is flattened into a new OperatorBody that takes the block's span;
			// with no block, the body stays unset.
			BlockStatement body = Node<BlockStatement>(matches, "body");
			if (body != null) {
				declaration.Body = new OperatorBody();
				AddStatements(declaration.Body.Statements, body);
				SetOffsets(declaration.Body, body);
			}
			return declaration;
		}

		#endregion

		#region Can-match callbacks

		/// <summary>
		/// A null token never matches.
		/// </summary>
		private static bool IsToken(IToken token, params int[] ids) {
			return (token != null) && (Array.IndexOf(ids, token.Id) != -1);
		}

		/// <summary>
		/// Runs a look-ahead check and restores the reader.
		/// </summary>
		private static bool LookAhead(IParserState state, Func<ITokenReader, bool> check) {
			// The position is pushed before the check and popped in finally, so the reader returns
			// to where it was even when the check throws.
			ITokenReader tokenReader = state.TokenReader;
			tokenReader.Push();
			try {
				return check(tokenReader);
			}
			finally {
				tokenReader.Pop();
			}
		}

		/// <summary>
		/// Skips a name and its type arguments, if any.
		/// </summary>
		private bool SkipNameWithTypeArguments(IParserState state) {
			// Consumes tokens without restoring the reader, so it must only be called inside
			// LookAhead.
			ITokenReader tokenReader = state.TokenReader;
			if (!this.identifierOrContextualKeyword.CanMatch(state))
				return false;
			tokenReader.Advance();
			// A '<' after the name starts type arguments: each argument is checked with IsType,
			// and the list must end with '>'.
			if (tokenReader.LookAheadToken.Id == CSharpTokenId.LessThan) {
				tokenReader.Advance();
				if (!this.IsType(state))
					return false;
				while (tokenReader.LookAheadToken.Id == CSharpTokenId.Comma) {
					tokenReader.Advance();
					if (!this.IsType(state))
						return false;
				}
				if (tokenReader.LookAheadToken.Id != CSharpTokenId.GreaterThan)
					return false;
				tokenReader.Advance();
			}
			return true;
		}

		/// <summary>
		/// Skips a member name (with the type parameters of a generic method), qualified when the member implements an
		/// interface member explicitly.
		/// </summary>
		private bool SkipMemberName(IParserState state) {
			// Accepts a dotted sequence of names such as "IList<T>.Add", each of which may have
			// type arguments.
			ITokenReader tokenReader = state.TokenReader;
			if (!this.SkipNameWithTypeArguments(state))
				return false;
			while (tokenReader.LookAheadToken.Id == CSharpTokenId.Dot) {
				tokenReader.Advance();
				if (!this.SkipNameWithTypeArguments(state))
					return false;
			}
			return true;
		}

		/// <summary>
		/// The interface an explicit implementation names, up to its '.'.
		/// </summary>
		private bool IsExplicitInterfacePrefix(IParserState state) {
			// True only when a '.' follows the first name, as in "IDisposable." before "Dispose".
			return LookAhead(state, r => this.SkipNameWithTypeArguments(state) && (r.LookAheadToken.Id == CSharpTokenId.Dot));
		}

		private bool IsAliasQualifiedName(IParserState state) {
			// Token 2 is the one after the identifier, so this accepts "alias::" with no need to
			// push the reader.
			return this.identifierOrContextualKeyword.CanMatch(state) && (state.TokenReader.GetLookAheadToken(2).Id == CSharpTokenId.DoubleColon);
		}

		/// <summary>
		/// Skips the type of a member: a type or <c>void</c>.
		/// </summary>
		private bool SkipReturnType(IParserState state) {
			// void is consumed here directly; any other token is passed on to IsType as a return
			// type.
			if (state.TokenReader.LookAheadToken.Id == CSharpTokenId.Void) {
				state.TokenReader.Advance();
				return true;
			}
			return this.IsType(state);
		}

		private bool IsUsingAlias(IParserState state) {
			// Accepts "X =" as used in "using X = Some.Type;".
			return this.identifierOrContextualKeyword.CanMatch(state) && (state.TokenReader.GetLookAheadToken(2).Id == CSharpTokenId.Assignment);
		}

		private bool IsGlobalAttributeSection(IParserState state) {
			return LookAhead(state, r => {
				// The target is compared by its text, so any token reading "assembly" or "module"
				// followed by ':' counts.
				if (r.LookAheadToken.Id != CSharpTokenId.OpenSquareBracket)
					return false;
				r.Advance();
				string target = r.GetTokenText(r.LookAheadToken);
				if ((target != "assembly") && (target != "module"))
					return false;
				r.Advance();
				return (r.LookAheadToken.Id == CSharpTokenId.Colon);
			});
		}

		private bool IsConstructorDeclaration(IParserState state) {
			// A constructor has no return type: just a name followed at once by '(', as in "Foo(".
			return this.identifierOrContextualKeyword.CanMatch(state) && (state.TokenReader.GetLookAheadToken(2).Id == CSharpTokenId.OpenParenthesis);
		}

		private bool IsMethodDeclaration(IParserState state) {
			// A return type, a member name, then '(' or '<', as in "void Dispose(" or "T Get<T>(".
			return LookAhead(state, r => this.SkipReturnType(state) && this.SkipMemberName(state) && IsToken(r.LookAheadToken, CSharpTokenId.OpenParenthesis, CSharpTokenId.LessThan));
		}

		private bool IsPropertyDeclaration(IParserState state) {
			// A type, a member name and then '{', as in "int Count {".
			return LookAhead(state, r => this.IsType(state) && this.SkipMemberName(state) && (r.LookAheadToken.Id == CSharpTokenId.OpenCurlyBracket));
		}

		private bool IsIndexerDeclaration(IParserState state) {
			return LookAhead(state, r => {
				if (!this.IsType(state))
					return false;
				// An explicit interface implementation: "IList.this[int index]"
				while (this.identifierOrContextualKeyword.CanMatch(state)) {
					if (!this.SkipNameWithTypeArguments(state) || (r.LookAheadToken.Id != CSharpTokenId.Dot))
						return false;
					r.Advance();
				}
				if (r.LookAheadToken.Id != CSharpTokenId.This)
					return false;
				r.Advance();
				return (r.LookAheadToken.Id == CSharpTokenId.OpenSquareBracket);
			});
		}

		private bool IsLocalVariableDeclaration(IParserState state) {
			// A type, a name, then '=', ';', ',' or "in"; "in" covers the variable in "foreach
			// (int x in".
			return LookAhead(state, r => {
				if (!this.IsType(state) || !this.identifierOrContextualKeyword.CanMatch(state))
					return false;
				r.Advance();
				return IsToken(r.LookAheadToken, CSharpTokenId.Assignment, CSharpTokenId.SemiColon, CSharpTokenId.Comma, CSharpTokenId.In);
			});
		}

		private bool IsLabeledStatement(IParserState state) {
			// The same test as IsNamedArgument: a name followed by ':'; which one applies depends
			// on where the grammar calls it.
			return this.identifierOrContextualKeyword.CanMatch(state) && (state.TokenReader.GetLookAheadToken(2).Id == CSharpTokenId.Colon);
		}

		private bool IsNamedArgument(IParserState state) {
			return this.identifierOrContextualKeyword.CanMatch(state) && (state.TokenReader.GetLookAheadToken(2).Id == CSharpTokenId.Colon);
		}

		private static bool IsYieldStatement(IParserState state) {
			// Only "yield return" and "yield break" are yield statements.
			return (state.TokenReader.LookAheadToken.Id == CSharpTokenId.Yield) && IsToken(state.TokenReader.GetLookAheadToken(2), CSharpTokenId.Return, CSharpTokenId.Break);
		}

		private static bool IsCheckedStatement(IParserState state) {
			// "checked {" is a statement, while "checked (" is left to the expression form.
			return (state.TokenReader.LookAheadToken.Id == CSharpTokenId.Checked) && (state.TokenReader.GetLookAheadToken(2).Id == CSharpTokenId.OpenCurlyBracket);
		}

		private static bool IsUncheckedStatement(IParserState state) {
			return (state.TokenReader.LookAheadToken.Id == CSharpTokenId.Unchecked) && (state.TokenReader.GetLookAheadToken(2).Id == CSharpTokenId.OpenCurlyBracket);
		}

		private static bool IsAwaitExpression(IParserState state) {
			// Here await is only an await expression when followed by something that can start an
			// operand; with nothing after it the check fails.
			if (state.TokenReader.LookAheadToken.Id != CSharpTokenId.Await)
				return false;
			IToken next = state.TokenReader.GetLookAheadToken(2);
			return (next != null) && (IsToken(next, CSharpTokenId.Identifier, CSharpTokenId.This, CSharpTokenId.Base, CSharpTokenId.New, CSharpTokenId.OpenParenthesis, CSharpTokenId.Typeof, CSharpTokenId.Await)
				|| CSharpHelper.IsLiteral(next.Id) || CSharpHelper.IsNativeType(next.Id));
		}

		private bool IsOperatorDeclaration(IParserState state) {
			// A return type followed at once by "operator", as in "int operator".
			return LookAhead(state, r => this.SkipReturnType(state) && (r.LookAheadToken.Id == CSharpTokenId.Operator));
		}

		/// <summary>
		/// "from x in" or "from Type x in".
		/// </summary>
		private bool IsQueryExpression(IParserState state) {
			return LookAhead(state, r => {
				if (r.LookAheadToken.Id != CSharpTokenId.From)
					return false;
				r.Advance();
				// After "from", token 2 is the one after the name, so "from x in" matches without
				// consuming anything more.
				if (this.identifierOrContextualKeyword.CanMatch(state) && (r.GetLookAheadToken(2).Id == CSharpTokenId.In))
					return true;
				// The typed form consumes a type and a name, then requires "in".
				if (!this.IsType(state) || !this.identifierOrContextualKeyword.CanMatch(state))
					return false;
				r.Advance();
				return (r.LookAheadToken.Id == CSharpTokenId.In);
			});
		}

		/// <summary>
		/// The typed form of a range variable, "Type x in".
		/// </summary>
		private bool IsTypedRangeVariable(IParserState state) {
			return LookAhead(state, r => {
				if (!this.IsType(state) || !this.identifierOrContextualKeyword.CanMatch(state))
					return false;
				r.Advance();
				return (r.LookAheadToken.Id == CSharpTokenId.In);
			});
		}

		private static bool IsAttributeTarget(IParserState state) {
			// Return and event are keywords, so they are listed next to identifiers as possible
			// targets before ':'.
			return IsToken(state.TokenReader.LookAheadToken, CSharpTokenId.Identifier, CSharpTokenId.Return, CSharpTokenId.Event) && (state.TokenReader.GetLookAheadToken(2).Id == CSharpTokenId.Colon);
		}

		private static bool IsDefaultValueExpression(IParserState state) {
			// "default(" is a default value expression; a "default" without '(' after it is not.
			return (state.TokenReader.LookAheadToken.Id == CSharpTokenId.Default) && (state.TokenReader.GetLookAheadToken(2).Id == CSharpTokenId.OpenParenthesis);
		}

		private bool IsTypedLambdaParameter(IParserState state) {
			// A parameter is typed when a type is followed by a name, as in "(int x) =>".
			return LookAhead(state, r => this.IsType(state) && this.identifierOrContextualKeyword.CanMatch(state));
		}

		private static bool IsRankSpecifier(IParserState state) {
			// "[]" and "[," are rank specifiers; '[' followed by anything else is an index or a
			// length.
			return (state.TokenReader.LookAheadToken.Id == CSharpTokenId.OpenSquareBracket) && IsToken(state.TokenReader.GetLookAheadToken(2), CSharpTokenId.Comma, CSharpTokenId.CloseSquareBracket);
		}

		/// <summary>
		/// "&lt;&lt;", or two adjacent '&gt;' (which the lexer leaves apart so that type arguments can close).
		/// </summary>
		private static bool IsShiftOperator(IParserState state) {
			IToken token = state.TokenReader.LookAheadToken;
			if (token.Id == CSharpTokenId.LeftShift)
				return true;
			if (token.Id != CSharpTokenId.GreaterThan)
				return false;
			IToken next = state.TokenReader.GetLookAheadToken(2);
			// The two '>' tokens count as one shift only when the second starts exactly where the
			// first ends, so "> >" with a space between them is not a shift.
			return (next != null) && (next.Id == CSharpTokenId.GreaterThan) && (next.StartOffset == token.EndOffset);
		}

		/// <summary>
		/// A cast is "(type)" followed by what can start an operand; after a keyword type such as "(int)" anything may follow.
		/// </summary>
		private bool IsCastExpression(IParserState state) {
			return LookAhead(state, r => {
				if (r.LookAheadToken.Id != CSharpTokenId.OpenParenthesis)
					return false;
				r.Advance();
				// The native type check is taken before IsType consumes the type.
				bool isNativeType = CSharpHelper.IsNativeType(r.LookAheadToken.Id);
				if (!this.IsType(state) || (r.LookAheadToken.Id != CSharpTokenId.CloseParenthesis))
					return false;
				r.Advance();
				// After a keyword type, any token means a cast: "(int) + b" is a cast.
				if (isNativeType)
					return !r.IsAtEnd;
				// After a named type, only a token that can start an operand means a cast, so "(a)
				// + b" stays an addition of a parenthesized expression.
				IToken next = r.LookAheadToken;
				return this.identifierOrContextualKeyword.CanMatch(state)
					|| CSharpHelper.IsLiteral(next.Id) || CSharpHelper.IsNativeType(next.Id)
					|| IsToken(next, CSharpTokenId.OpenParenthesis, CSharpTokenId.This, CSharpTokenId.Base, CSharpTokenId.New, CSharpTokenId.Typeof, CSharpTokenId.Default,
						CSharpTokenId.Sizeof, CSharpTokenId.Checked, CSharpTokenId.Unchecked, CSharpTokenId.Delegate, CSharpTokenId.Negation, CSharpTokenId.OnesComplement);
			});
		}

		/// <summary>
		/// Type arguments after a name in an expression: "&lt;" types "&gt;" followed by a token that cannot continue a
		/// comparison, so that "a &lt; b" stays a comparison.
		/// </summary>
		private bool IsGenericTypeArguments(IParserState state) {
			return LookAhead(state, r => {
				if (r.LookAheadToken.Id != CSharpTokenId.LessThan)
					return false;
				r.Advance();
				if (!this.IsType(state))
					return false;
				while (r.LookAheadToken.Id == CSharpTokenId.Comma) {
					r.Advance();
					if (!this.IsType(state))
						return false;
				}
				if (r.LookAheadToken.Id != CSharpTokenId.GreaterThan)
					return false;
				r.Advance();
				// The token after '>' decides: "F<int>(x)" has type arguments because '(' follows,
				// while "a < b > c" stays two comparisons because a name follows.
				return r.IsAtEnd || IsToken(r.LookAheadToken, CSharpTokenId.OpenParenthesis, CSharpTokenId.CloseParenthesis, CSharpTokenId.CloseSquareBracket,
					CSharpTokenId.CloseCurlyBracket, CSharpTokenId.Colon, CSharpTokenId.SemiColon, CSharpTokenId.Comma, CSharpTokenId.Dot, CSharpTokenId.Question,
					CSharpTokenId.Equality, CSharpTokenId.Inequality, CSharpTokenId.BitwiseOr, CSharpTokenId.ExclusiveOr);
			});
		}

		/// <summary>
		/// A name followed by what IsGenericDimensionSpecifier accepts.
		/// </summary>
		private bool IsUnboundTypeName(IParserState state) {
			return LookAhead(state, r => {
				if (!this.identifierOrContextualKeyword.CanMatch(state))
					return false;
				r.Advance();
				return IsGenericDimensionSpecifier(state);
			});
		}

		/// <summary>
		/// "x =&gt;", "(…) =&gt;", optionally after "async".
		/// </summary>
		private bool IsLambdaExpression(IParserState state) {
			return LookAhead(state, r => {
				// "async" is skipped only when a name or '(' follows it.
				if ((r.LookAheadToken.Id == CSharpTokenId.Async) && IsToken(r.GetLookAheadToken(2), CSharpTokenId.Identifier, CSharpTokenId.OpenParenthesis))
					r.Advance();
				if (r.LookAheadToken.Id == CSharpTokenId.OpenParenthesis) {
					// Counts nested parentheses until the one that closes the first: for "(a, (b))
					// =>" the depth goes 1, 2, 1, 0 and the token after it must be "=>"; reaching
					// the end first means no lambda.
					int depth = 0;
					while (!r.IsAtEnd) {
						int id = r.LookAheadToken.Id;
						r.Advance();
						if (id == CSharpTokenId.OpenParenthesis)
							depth++;
						else if ((id == CSharpTokenId.CloseParenthesis) && (--depth == 0))
							return (r.LookAheadToken.Id == CSharpTokenId.Lambda);
					}
					return false;
				}
				if (!this.identifierOrContextualKeyword.CanMatch(state))
					return false;
				r.Advance();
				return (r.LookAheadToken.Id == CSharpTokenId.Lambda);
			});
		}

		#endregion

		#region Error recovery

		/// <summary>
		/// Skips the rest of a statement or member that failed: past the next ';' or up to the '}' that closes the
		/// enclosing block; the error itself stays reported.
		/// </summary>
		private IParserErrorResult ErrorStatement(IParserState state) {
			// Brace depth is counted so that statements inside a nested block are skipped whole.
			ITokenReader tokenReader = state.TokenReader;
			int depth = 0;
			while (!tokenReader.IsAtEnd) {
				switch (tokenReader.LookAheadToken.Id) {
					case CSharpTokenId.OpenCurlyBracket:
						depth++;
						break;
					case CSharpTokenId.CloseCurlyBracket:
						// A '}' at depth 0 belongs to the enclosing block and is left unconsumed,
						// so that block can still close.
						if (depth == 0)
							return ParserErrorResults.Continue;
						// The '}' that closes a nested block is consumed and ends the recovery, so
						// for "foo bar { a; } b;" parsing resumes at "b".
						if (--depth == 0) {
							tokenReader.Advance();
							return ParserErrorResults.Continue;
						}
						break;
					case CSharpTokenId.SemiColon:
						// Only a ';' at depth 0 ends the statement; one inside braces is skipped.
						if (depth == 0) {
							tokenReader.Advance();
							return ParserErrorResults.Continue;
						}
						break;
				}
				tokenReader.Advance();
			}
			// Reaching the end of input still continues, so the parse can finish and keep
			// reporting its errors.
			return ParserErrorResults.Continue;
		}

		#endregion

	}
}
