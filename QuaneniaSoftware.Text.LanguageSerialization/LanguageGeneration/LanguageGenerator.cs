/*
 * Turns a LanguageProject into CodeDom type declarations for a language's generated classes, then
 * writes chosen declarations as source text. The classes are the id constant classes, the
 * classification type provider and its interface, the dynamic lexer, the example text provider and
 * the syntax language, with AST and tagger classes delegated to other generators. Each Create
 * method records the namespaces its declaration needs in the declaration's UserData, and
 * GenerateCodeForTypeDeclarations merges them into sorted imports. The declarations refer to each
 * other only by name: the lexer and tagger read constants of the LanguageKey + TokenId and
 * LexicalStateId classes, and the syntax language constructs the lexer, tagger provider and
 * classification type provider. The same Count > 0 test on classification types decides, in the
 * lexer, tagger and syntax language generators, whether a classification type provider is taken
 * and passed.
 */
namespace QuaneniaSoftware.Text.LanguageGeneration {

	using System;
	using System.CodeDom;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Text.RegularExpressions;
	using QuaneniaSoftware.Text.CodeDom;
	using QuaneniaSoftware.Text.LanguageGeneration.Implementation;
	using QuaneniaSoftware.Text.LanguageGeneration.Parsing.Implementation;
	using QuaneniaSoftware.Text.LanguageSerialization;
	using DynamicLexicalPatternType = QuaneniaSoftware.Text.Lexing.Implementation.DynamicLexicalPatternType;

	/// <summary>
	/// Creates the CodeDom declarations of the files generated for a <see cref="LanguageProject"/>, and writes them in a language.
	/// </summary>
	public static class LanguageGenerator {

		/// <summary>
		/// The key of the <see cref="CodeTypeDeclaration.UserData"/> entry that lists the namespaces a declaration imports.
		/// </summary>
		internal const string ImportsKey = "Imports";

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region NON-PUBLIC PROCEDURES
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Records the namespaces a declaration imports.
		/// </summary>
		internal static void AddImports(CodeTypeDeclaration declaration, params string[] namespaceNames) {
			// The list lives on the declaration itself, so repeated calls add to one list, as when
			// CreateIdClassDeclaration records its namespace and its caller adds another;
			// duplicates are skipped and first-seen order is kept.
			List<string> imports = declaration.UserData[ImportsKey] as List<string>;
			if (imports == null) {
				imports = new List<string>();
				declaration.UserData[ImportsKey] = imports;
			}
			foreach (string namespaceName in namespaceNames) {
				if (!imports.Contains(namespaceName))
					imports.Add(namespaceName);
			}
		}

		/// <summary>
		/// Returns an expression that reads a property of <c>this</c>.
		/// </summary>
		internal static CodeExpression This(string memberName) {
			return new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), memberName);
		}

		/// <summary>
		/// Returns an expression that reads a field of <c>this</c>.
		/// </summary>
		internal static CodeExpression ThisField(string fieldName) {
			return new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), fieldName);
		}

		/// <summary>
		/// Returns the name of the field behind a property.
		/// </summary>
		internal static string GetFieldName(string propertyName) {
			// Example: Keyword gives keywordValue, and XMLComment gives XMLCommentValue because
			// CamelCase leaves a leading abbreviation unchanged.
			return CamelCase(propertyName) + "Value";
		}

		/// <summary>
		/// Returns the language's description, or its key when it has none, escaped for an XML doc comment.
		/// </summary>
		internal static string GetEscapedLanguageDescription(LanguageProject project) {
			// Only a null description falls back to the key; an empty one is kept, and EscapeXml
			// turns a null result into an empty string.
			return CodeDomHelper.EscapeXml(project.LanguageDescription ?? project.LanguageKey);
		}

		/// <summary>
		/// Returns an expression that reads a constant of a type.
		/// </summary>
		internal static CodeExpression TypeField(string typeName, string fieldName) {
			// Serves enum members and generated id constants alike, such as the Keyword constant
			// of the LanguageKey + TokenId class.
			return new CodeFieldReferenceExpression(new CodeTypeReferenceExpression(typeName), fieldName);
		}

		/// <summary>
		/// Returns the expression of a brush of a colour written as <c>#RRGGBB</c> or <c>#AARRGGBB</c>, or <c>null</c> for none.
		/// </summary>
		private static CodeExpression CreateBrushExpression(string color) {
			uint value;
			// Only # followed by 6 or 8 characters that parse as hexadecimal is accepted; any
			// other text, including null or empty, gives a null literal, so that side of the style
			// has no brush.
			if (String.IsNullOrEmpty(color) || !color.StartsWith("#", StringComparison.Ordinal) || ((color.Length != 7) && (color.Length != 9))
				|| !UInt32.TryParse(color.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
				return new CodePrimitiveExpression(null);
			// Six digits carry no alpha, so full opacity is added: #336699 parses to 0x336699 and
			// becomes 0xFF336699.
			if (color.Length == 7)
				value |= 0xFF000000;

			// The four bytes are emitted as byte casts of int literals in alpha, red, green, blue
			// order: 0xFF336699 gives FromArgb(255, 51, 102, 153), and #80FF0000 gives
			// FromArgb(128, 255, 0, 0).
			return new CodeObjectCreateExpression("SolidColorBrush", new CodeMethodInvokeExpression(new CodeTypeReferenceExpression("Color"), "FromArgb",
				new CodeCastExpression(typeof(byte), new CodePrimitiveExpression((int)(value >> 24))),
				new CodeCastExpression(typeof(byte), new CodePrimitiveExpression((int)((value >> 16) & 0xFF))),
				new CodeCastExpression(typeof(byte), new CodePrimitiveExpression((int)((value >> 8) & 0xFF))),
				new CodeCastExpression(typeof(byte), new CodePrimitiveExpression((int)(value & 0xFF)))));
		}

		/// <summary>
		/// Returns a class of integer ids that derives an id provider base, with its key and description lookups.
		/// </summary>
		internal static CodeTypeDeclaration CreateIdClassDeclaration(string name, string baseTypeName, string summary, IList<KeyValuePair<string, string>> entries, int firstId) {
			// Entries become public int constants numbered from firstId in list order, so the list
			// order fixes each id: with firstId 1 and entries A, B, C the constants are A = 1, B =
			// 2, C = 3.
			CodeTypeDeclaration declaration = CodeDomHelper.CreateClass(name, summary);
			declaration.BaseTypes.Add(baseTypeName);

			for (int index = 0; index < entries.Count; index++) {
				// The entry key is used verbatim as the constant name, and the generated lookups
				// below refer to the constants by that name.
				CodeMemberField field = new CodeMemberField(typeof(int), entries[index].Key) {
					Attributes = MemberAttributes.Public | MemberAttributes.Const,
					InitExpression = new CodePrimitiveExpression(firstId + index),
				};
				// The summary shows the description, or the key when there is none, escaped for
				// XML; the string literals in GetDescription hold the same text unescaped.
				CodeDomHelper.AddSummary(field, CodeDomHelper.EscapeXml(entries[index].Value ?? entries[index].Key));
				declaration.Members.Add(field);
			}

			CodeExpression minId = new CodePrimitiveExpression(firstId);
			// MaxId is firstId + count - 1. With no entries it falls one below MinId (for token
			// ids MinId 1 and MaxId 0), so the generated ContainsId returns false for every id.
			CodeExpression maxId = new CodePrimitiveExpression(firstId + entries.Count - 1);
			CodeMemberProperty maxIdProperty = CodeDomHelper.CreateGetProperty(new CodeTypeReference(typeof(int)), "MaxId", "Gets the maximum id of the provider.", maxId);
			// CreateGetProperty marks properties Final; these two replace that with Override
			// because they implement the base class's members.
			maxIdProperty.Attributes = MemberAttributes.Public | MemberAttributes.Override;
			declaration.Members.Add(maxIdProperty);
			CodeMemberProperty minIdProperty = CodeDomHelper.CreateGetProperty(new CodeTypeReference(typeof(int)), "MinId", "Gets the minimum id of the provider.", minId);
			minIdProperty.Attributes = MemberAttributes.Public | MemberAttributes.Override;
			declaration.Members.Add(minIdProperty);

			CodeMemberMethod containsId = new CodeMemberMethod() { Name = "ContainsId", ReturnType = new CodeTypeReference(typeof(bool)), Attributes = MemberAttributes.Public | MemberAttributes.Override };
			containsId.Parameters.Add(new CodeParameterDeclarationExpression(typeof(int), "id"));
			// The generated test is inclusive at both ends: id >= MinId && id <= MaxId.
			containsId.Statements.Add(new CodeMethodReturnStatement(new CodeBinaryOperatorExpression(
				new CodeBinaryOperatorExpression(new CodeArgumentReferenceExpression("id"), CodeBinaryOperatorType.GreaterThanOrEqual, minId), CodeBinaryOperatorType.BooleanAnd,
				new CodeBinaryOperatorExpression(new CodeArgumentReferenceExpression("id"), CodeBinaryOperatorType.LessThanOrEqual, maxId))));
			CodeDomHelper.AddSummary(containsId, "Returns whether an id is within the range of the provider.");
			declaration.Members.Add(containsId);

			// The first pass emits GetDescription and the second GetKey. Each is a chain of ifs,
			// one per entry, comparing id with the entry's constant and returning a string
			// literal, then null for an id no entry has.
			foreach (bool isDescription in new bool[] { true, false }) {
				CodeMemberMethod method = new CodeMemberMethod() { Name = isDescription ? "GetDescription" : "GetKey", ReturnType = new CodeTypeReference(typeof(string)), Attributes = MemberAttributes.Public | MemberAttributes.Override };
				method.Parameters.Add(new CodeParameterDeclarationExpression(typeof(int), "id"));
				foreach (KeyValuePair<string, string> entry in entries) {
					method.Statements.Add(new CodeConditionStatement(
						new CodeBinaryOperatorExpression(new CodeArgumentReferenceExpression("id"), CodeBinaryOperatorType.ValueEquality, TypeField(name, entry.Key)),
						new CodeMethodReturnStatement(new CodePrimitiveExpression(isDescription ? (entry.Value ?? entry.Key) : entry.Key))));
				}
				method.Statements.Add(new CodeMethodReturnStatement(new CodePrimitiveExpression(null)));
				CodeDomHelper.AddSummary(method, isDescription ? "Returns the description of an id." : "Returns the key of an id.");
				declaration.Members.Add(method);
			}

			AddImports(declaration, "System.CodeDom.Compiler");
			return declaration;
		}

		/// <summary>
		/// Returns the statements that create a lexer pattern group in a local variable.
		/// </summary>
		private static void AddPatternGroupStatements(CodeStatementCollection statements, LanguageProject project, LexerIdTable ids, DynamicLexicalState state, DynamicLexicalPatternGroup group, string variableName) {
			// Assigns a new group to variableName and fills it. The caller stores the variable
			// afterwards, so the same variable can be reused for the next group only after that
			// store.
			DynamicLexicalPatternType type = group.Type;
			List<string> patterns = new List<string>();
			// Null and empty patterns are dropped here, so none reaches the generated Patterns.Add
			// calls.
			foreach (string pattern in group.Patterns) {
				if (!String.IsNullOrEmpty(pattern))
					patterns.Add(pattern);
			}

			// The lexer matches case exactly, so case-insensitive patterns carry the option themselves; literal
			// texts become escaped regular expressions, longest first so that they win over their prefixes
			if ((group.CaseSensitivity ?? state.DefaultCaseSensitivity) == CaseSensitivity.Insensitive) {
				// A group's own case sensitivity, when set, overrides the state's default; only
				// the insensitive case rewrites patterns.
				if (type == DynamicLexicalPatternType.Explicit) {
					// Example: in, int and interface are reordered to interface, int, in and then
					// escaped, so a pattern a.b becomes a\.b.
					patterns.Sort((x, y) => y.Length.CompareTo(x.Length));
					for (int index = 0; index < patterns.Count; index++)
						patterns[index] = Regex.Escape(patterns[index]);
					// The patterns are now regular expressions, so the group is emitted as a
					// regular expression group.
					type = DynamicLexicalPatternType.RegularExpression;
				}
				// Every pattern, escaped literal or regular expression, is wrapped in an inline
				// case-insensitive group: int becomes (?i:int).
				for (int index = 0; index < patterns.Count; index++)
					patterns[index] = "(?i:" + patterns[index] + ")";
			}

			string classificationTypeKey = String.IsNullOrEmpty(group.ClassificationTypeKey) ? null : group.ClassificationTypeKey;
			// Only the group's own classification is emitted, with no fall back to the state's
			// default. A key the project does not resolve becomes a null literal, which keeps
			// references to the lexer constructor's classificationTypeProvider parameter to
			// classification types the project has.
			CodeExpression classificationType = ((classificationTypeKey != null) && (project.ClassificationTypes[classificationTypeKey] != null))
				? new CodePropertyReferenceExpression(new CodeArgumentReferenceExpression("classificationTypeProvider"), classificationTypeKey)
				: new CodePrimitiveExpression(null);
			// An empty token key is emitted as a null literal, and TokenId is then left unset.
			string tokenKey = String.IsNullOrEmpty(group.TokenKey) ? null : group.TokenKey;

			statements.Add(new CodeAssignStatement(new CodeVariableReferenceExpression(variableName), new CodeObjectCreateExpression("DynamicLexicalPatternGroup",
				TypeField("DynamicLexicalPatternType", type.ToString()), new CodePrimitiveExpression(tokenKey), classificationType)));
			// TokenId is set from the constant the token id class declares for the key, the same
			// numbering LexerIdTable gives.
			if (tokenKey != null)
				statements.Add(new CodeAssignStatement(new CodePropertyReferenceExpression(new CodeVariableReferenceExpression(variableName), "TokenId"), TypeField(project.LanguageKey + "TokenId", tokenKey)));
			// Look-ahead and look-behind patterns are copied as literals, untouched by the case
			// rewrite above.
			if (!String.IsNullOrEmpty(group.LookAheadPattern))
				statements.Add(new CodeAssignStatement(new CodePropertyReferenceExpression(new CodeVariableReferenceExpression(variableName), "LookAheadPattern"), new CodePrimitiveExpression(group.LookAheadPattern)));
			if (!String.IsNullOrEmpty(group.LookBehindPattern))
				statements.Add(new CodeAssignStatement(new CodePropertyReferenceExpression(new CodeVariableReferenceExpression(variableName), "LookBehindPattern"), new CodePrimitiveExpression(group.LookBehindPattern)));
			// Patterns are added in list order, which for an explicit case-insensitive group is
			// longest first.
			foreach (string pattern in patterns) {
				statements.Add(new CodeMethodInvokeExpression(new CodePropertyReferenceExpression(new CodeVariableReferenceExpression(variableName), "Patterns"), "Add",
					new CodeObjectCreateExpression("DynamicLexicalPattern", new CodePrimitiveExpression(pattern))));
			}
		}

		/// <summary>
		/// Returns whether the project has classification types, so that a classification type provider is generated.
		/// </summary>
		private static bool HasClassificationTypes(LanguageProject project) {
			// This Count > 0 test decides both whether the lexer constructor takes the provider
			// and whether the syntax language passes one, so the two stay in step.
			return project.ClassificationTypes.Count > 0;
		}

		#endregion

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region PUBLIC PROCEDURES
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Returns a text with its first letter in lower case, unless it starts an abbreviation (as in <c>AST</c>).
		/// </summary>
		/// <param name="text">The text.</param>
		/// <returns>The camel-cased text.</returns>
		public static string CamelCase(string text) {
			// Null or empty text is returned unchanged.
			if (String.IsNullOrEmpty(text))
				return text;
			// A second upper-case letter marks a leading abbreviation: AST stays AST, while
			// Keyword becomes keyword and the single letter A becomes a.
			if ((text.Length > 1) && Char.IsUpper(text[1]))
				return text;
			// ToLowerInvariant keeps the result the same whatever the current culture.
			return Char.ToLowerInvariant(text[0]) + text.Substring(1);
		}

		/// <summary>
		/// Creates the declaration of the class of an AST node.
		/// </summary>
		/// <param name="project">The <see cref="LanguageProject"/>.</param>
		/// <param name="astNode">The <see cref="AstNode"/>.</param>
		/// <returns>The <see cref="CodeTypeDeclaration"/>.</returns>
		public static CodeTypeDeclaration CreateAstNodeDeclaration(LanguageProject project, AstNode astNode) {
			// AST generation is forwarded to AstNodeGenerator, as are the two methods below.
			return AstNodeGenerator.CreateAstNodeDeclaration(project, astNode);
		}

		/// <summary>
		/// Creates the declaration of the class of AST node ids.
		/// </summary>
		/// <param name="project">The <see cref="LanguageProject"/>.</param>
		/// <returns>The <see cref="CodeTypeDeclaration"/>.</returns>
		public static CodeTypeDeclaration CreateAstNodeIdClassDeclaration(LanguageProject project) {
			return AstNodeGenerator.CreateAstNodeIdClassDeclaration(project);
		}

		/// <summary>
		/// Creates the declaration of the base class of AST visitors.
		/// </summary>
		/// <param name="project">The <see cref="LanguageProject"/>.</param>
		/// <returns>The <see cref="CodeTypeDeclaration"/>.</returns>
		public static CodeTypeDeclaration CreateAstVisitorBaseClassDeclaration(LanguageProject project) {
			return AstNodeGenerator.CreateAstVisitorBaseClassDeclaration(project);
		}

		/// <summary>
		/// Creates the declaration of the classification type provider class, which creates the classification types and registers their styles.
		/// </summary>
		/// <param name="project">The <see cref="LanguageProject"/>.</param>
		/// <returns>The <see cref="CodeTypeDeclaration"/>.</returns>
		public static CodeTypeDeclaration CreateClassificationTypeProviderClassDeclaration(LanguageProject project) {
			if (project == null)
				throw new ArgumentNullException("project");

			// The class implements the interface from
			// CreateClassificationTypeProviderInterfaceDeclaration; both walk the same
			// ClassificationTypes, so their property names match.
			string name = project.LanguageKey + "ClassificationTypeProvider";
			CodeTypeDeclaration declaration = CodeDomHelper.CreateClass(name, String.Format("Provides the classification types of the <b>{0}</b> language.", GetEscapedLanguageDescription(project)));
			// A class that only implements interfaces names object first, so that VB writes them as Implements
			declaration.BaseTypes.Add(typeof(object));
			declaration.BaseTypes.Add("I" + name);
			// registryValue is the registry that every property getter looks types up in and
			// registers them with.
			declaration.Members.Add(new CodeMemberField("IHighlightingStyleRegistry", "registryValue"));

			CodeConstructor defaultConstructor = new CodeConstructor() { Attributes = MemberAttributes.Public };
			// The parameterless constructor chains to the registry constructor with null, which
			// that constructor replaces with the ambient registry.
			defaultConstructor.ChainedConstructorArgs.Add(new CodePrimitiveExpression(null));
			CodeDomHelper.AddSummary(defaultConstructor, "Initializes a new instance of the class that registers the styles in the ambient registry.");
			declaration.Members.Add(defaultConstructor);

			CodeConstructor constructor = new CodeConstructor() { Attributes = MemberAttributes.Public };
			constructor.Parameters.Add(new CodeParameterDeclarationExpression("IHighlightingStyleRegistry", "registry"));
			// Emits: if registry is null, use AmbientHighlightingStyleRegistry.Instance, so
			// registryValue is never left null.
			constructor.Statements.Add(new CodeConditionStatement(
				new CodeBinaryOperatorExpression(new CodeArgumentReferenceExpression("registry"), CodeBinaryOperatorType.IdentityEquality, new CodePrimitiveExpression(null)),
				new CodeAssignStatement(new CodeArgumentReferenceExpression("registry"), new CodePropertyReferenceExpression(new CodeTypeReferenceExpression("AmbientHighlightingStyleRegistry"), "Instance"))));
			constructor.Statements.Add(new CodeAssignStatement(ThisField("registryValue"), new CodeArgumentReferenceExpression("registry")));
			CodeDomHelper.AddSummary(constructor, "Initializes a new instance of the class that registers the styles in a registry.");
			declaration.Members.Add(constructor);

			// all collects one property read per classification type; RegisterAll returns them as
			// an array, empty when there are no types.
			CodeArrayCreateExpression all = new CodeArrayCreateExpression("IClassificationType");
			foreach (ClassificationType classificationType in project.ClassificationTypes) {
				// The backing field name comes from GetFieldName, e.g. keywordValue for Keyword.
				string fieldName = GetFieldName(classificationType.Key);
				declaration.Members.Add(new CodeMemberField("IClassificationType", fieldName));

				CodeMemberProperty property = new CodeMemberProperty() { Name = classificationType.Key, Type = new CodeTypeReference("IClassificationType"), Attributes = MemberAttributes.Public | MemberAttributes.Final, HasGet = true };
				property.ImplementationTypes.Add("I" + name);
				CodeExpression field = ThisField(fieldName);
				// A type without a default style gets a new HighlightingStyle, so the reads below
				// need no null checks.
				HighlightingStyle style = classificationType.DefaultStyle ?? new HighlightingStyle();
				// Bold and italic are emitted as true or null, never false; foreground and
				// background go through CreateBrushExpression, and the line style is always
				// Default.
				CodeStatement register = new CodeExpressionStatement(new CodeMethodInvokeExpression(ThisField("registryValue"), "Register", field,
					new CodeObjectCreateExpression("HighlightingStyle", CreateBrushExpression(style.Foreground), CreateBrushExpression(style.Background),
						style.IsBold ? new CodePrimitiveExpression(true) : new CodePrimitiveExpression(null),
						style.IsItalic ? new CodePrimitiveExpression(true) : new CodePrimitiveExpression(null),
						TypeField("HighlightingStyleLineStyle", "Default"))));
				// The getter fills the field on first read: it asks the registry for a type with
				// the same key and keeps it, and only when the registry has none does it create a
				// ClassificationType with the description or key and register it with the default
				// style. A type already in the registry therefore keeps its existing style, and
				// later reads return the field.
				property.GetStatements.Add(new CodeConditionStatement(new CodeBinaryOperatorExpression(field, CodeBinaryOperatorType.IdentityEquality, new CodePrimitiveExpression(null)),
					new CodeVariableDeclarationStatement(typeof(string), "key", new CodePrimitiveExpression(classificationType.Key)),
					new CodeAssignStatement(field, new CodeMethodInvokeExpression(ThisField("registryValue"), "GetClassificationType", new CodeVariableReferenceExpression("key"))),
					new CodeConditionStatement(new CodeBinaryOperatorExpression(field, CodeBinaryOperatorType.IdentityEquality, new CodePrimitiveExpression(null)),
						new CodeAssignStatement(field, new CodeObjectCreateExpression("ClassificationType", new CodeVariableReferenceExpression("key"), new CodePrimitiveExpression(classificationType.Description ?? classificationType.Key))),
						register)));
				property.GetStatements.Add(new CodeMethodReturnStatement(field));
				CodeDomHelper.AddSummary(property, String.Format("Gets the '{0}' classification type.", CodeDomHelper.EscapeXml(classificationType.Key)));
				declaration.Members.Add(property);
				// The array holds property reads rather than fields, so evaluating it in
				// RegisterAll runs every getter and so creates and registers every type.
				all.Initializers.Add(This(classificationType.Key));
			}

			CodeMemberMethod registerAll = new CodeMemberMethod() { Name = "RegisterAll", ReturnType = new CodeTypeReference("IEnumerable", new CodeTypeReference("IClassificationType")), Attributes = MemberAttributes.Public | MemberAttributes.Final };
			registerAll.Statements.Add(new CodeMethodReturnStatement(all));
			CodeDomHelper.AddSummary(registerAll, "Creates and registers all the classification types of the language.");
			declaration.Members.Add(registerAll);

			// Windows.UI and Windows.UI.Xaml.Media supply Color and SolidColorBrush for the
			// expressions CreateBrushExpression emits.
			AddImports(declaration, "System", "System.CodeDom.Compiler", "System.Collections.Generic", "QuaneniaSoftware.Text", "QuaneniaSoftware.Text.Implementation",
				"QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting", "QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.Implementation", "Windows.UI", "Windows.UI.Xaml.Media");
			return declaration;
		}

		/// <summary>
		/// Creates the declaration of the interface of the classification type provider.
		/// </summary>
		/// <param name="project">The <see cref="LanguageProject"/>.</param>
		/// <returns>The <see cref="CodeTypeDeclaration"/>.</returns>
		public static CodeTypeDeclaration CreateClassificationTypeProviderInterfaceDeclaration(LanguageProject project) {
			if (project == null)
				throw new ArgumentNullException("project");

			// CreateClass is reused for its GeneratedCode attribute, public visibility and
			// summary; the flags below then turn the declaration into an interface.
			CodeTypeDeclaration declaration = CodeDomHelper.CreateClass("I" + project.LanguageKey + "ClassificationTypeProvider",
				String.Format("Provides the classification types of the <b>{0}</b> language.", GetEscapedLanguageDescription(project)));
			declaration.IsClass = false;
			declaration.IsInterface = true;
			foreach (ClassificationType classificationType in project.ClassificationTypes) {
				// Interface properties get no attributes and no getter statements, one per
				// classification type, named by its key exactly as the class property is.
				CodeMemberProperty property = new CodeMemberProperty() { Name = classificationType.Key, Type = new CodeTypeReference("IClassificationType"), HasGet = true };
				CodeDomHelper.AddSummary(property, String.Format("Gets the '{0}' classification type.", CodeDomHelper.EscapeXml(classificationType.Key)));
				declaration.Members.Add(property);
			}
			AddImports(declaration, "System.CodeDom.Compiler", "QuaneniaSoftware.Text");
			return declaration;
		}

		/// <summary>
		/// Creates the declaration of the dynamic lexer class, which builds the project's lexical states, scopes and pattern groups.
		/// </summary>
		/// <param name="project">The <see cref="LanguageProject"/>, whose lexer is a <see cref="DynamicLexer"/>.</param>
		/// <returns>The <see cref="CodeTypeDeclaration"/>.</returns>
		public static CodeTypeDeclaration CreateDynamicLexerClassDeclaration(LanguageProject project) {
			if (project == null)
				throw new ArgumentNullException("project");
			// Only a dynamic lexer has the states, scopes and pattern groups this reads; any other
			// lexer, or none, throws ArgumentException.
			DynamicLexer lexer = project.Lexer as DynamicLexer;
			if (lexer == null)
				throw new ArgumentException("The project has no dynamic lexer.", "project");

			string key = project.LanguageKey;
			// The id table is passed on to AddPatternGroupStatements with each group.
			LexerIdTable ids = new LexerIdTable(lexer);
			CodeTypeDeclaration declaration = CodeDomHelper.CreateClass(key + "Lexer", String.Format("Represents the lexer of the <b>{0}</b> language.", GetEscapedLanguageDescription(project)));
			declaration.BaseTypes.Add("DynamicLexer");

			CodeConstructor constructor = new CodeConstructor() { Attributes = MemberAttributes.Public };
			// The provider parameter exists only when classification types do; later statements
			// name it only for classification keys the project resolves.
			if (HasClassificationTypes(project)) {
				constructor.Parameters.Add(new CodeParameterDeclarationExpression("I" + key + "ClassificationTypeProvider", "classificationTypeProvider"));
				constructor.Statements.Add(CodeDomHelper.CreateArgumentNullCheck("classificationTypeProvider"));
			}
			CodeStatementCollection statements = constructor.Statements;
			// The generated constructor first sets the key and the id providers, the classes
			// CreateLexicalStateIdClassDeclaration and CreateTokenIdClassDeclaration declare.
			statements.Add(new CodeAssignStatement(This("KeyCore"), new CodePrimitiveExpression(key)));
			statements.Add(new CodeAssignStatement(This("LexicalStateIdProviderCore"), new CodeObjectCreateExpression(key + "LexicalStateId")));
			statements.Add(new CodeAssignStatement(This("TokenIdProviderCore"), new CodeObjectCreateExpression(key + "TokenId")));

			// Macros
			foreach (DynamicLexicalMacro macro in lexer.LexicalMacros)
				statements.Add(new CodeMethodInvokeExpression(This("LexicalMacros"), "Add", new CodeObjectCreateExpression("DynamicLexicalMacro", new CodePrimitiveExpression(macro.Key), new CodePrimitiveExpression(macro.Pattern ?? String.Empty))));

			// States, replacing the one the base class creates
			statements.Add(new CodeMethodInvokeExpression(This("LexicalStates"), "Clear"));
			// First pass: one local per state, named lexicalState0, lexicalState1 and so on by
			// index, each added to LexicalStates in project order. Declaring them all first lets
			// the second pass name any state, even a later one, as a child.
			for (int index = 0; index < lexer.LexicalStates.Count; index++) {
				DynamicLexicalState state = lexer.LexicalStates[index];
				string variableName = "lexicalState" + index.ToString(CultureInfo.InvariantCulture);
				CodeExpression variable = new CodeVariableReferenceExpression(variableName);
				// Each state is built from its constant in the state id class and its key.
				statements.Add(new CodeVariableDeclarationStatement("DynamicLexicalState", variableName, new CodeObjectCreateExpression("DynamicLexicalState", TypeField(key + "LexicalStateId", state.Key), new CodePrimitiveExpression(state.Key))));
				// The default token id and key are set only when the state names a default token.
				if (!String.IsNullOrEmpty(state.DefaultTokenKey)) {
					statements.Add(new CodeAssignStatement(new CodePropertyReferenceExpression(variable, "DefaultTokenId"), TypeField(key + "TokenId", state.DefaultTokenKey)));
					statements.Add(new CodeAssignStatement(new CodePropertyReferenceExpression(variable, "DefaultTokenKey"), new CodePrimitiveExpression(state.DefaultTokenKey)));
				}
				// The default classification is set only for a key the project resolves, which is
				// also when the provider parameter exists.
				if ((!String.IsNullOrEmpty(state.DefaultClassificationTypeKey)) && (project.ClassificationTypes[state.DefaultClassificationTypeKey] != null))
					statements.Add(new CodeAssignStatement(new CodePropertyReferenceExpression(variable, "DefaultClassificationType"), new CodePropertyReferenceExpression(new CodeArgumentReferenceExpression("classificationTypeProvider"), state.DefaultClassificationTypeKey)));
				statements.Add(new CodeMethodInvokeExpression(This("LexicalStates"), "Add", variable));
			}
			// The first state, lexicalState0, becomes the default; with no states no default is
			// set and LexicalStates stays empty after the Clear.
			if (lexer.LexicalStates.Count > 0)
				statements.Add(new CodeAssignStatement(This("DefaultLexicalStateCore"), new CodeVariableReferenceExpression("lexicalState0")));

			// One scope local and one pattern group local are declared once and reassigned for
			// every scope and group, so the single constructor body never declares a name twice.
			statements.Add(new CodeVariableDeclarationStatement("DynamicLexicalScope", "lexicalScope"));
			statements.Add(new CodeVariableDeclarationStatement("DynamicLexicalPatternGroup", "lexicalPatternGroup"));
			// Second pass: child states, scopes and pattern groups for each state, using the
			// locals declared in the first pass.
			for (int index = 0; index < lexer.LexicalStates.Count; index++) {
				DynamicLexicalState state = lexer.LexicalStates[index];
				CodeExpression variable = new CodeVariableReferenceExpression("lexicalState" + index.ToString(CultureInfo.InvariantCulture));
				statements.Add(new CodeCommentStatement(String.Format("Lexical state '{0}'", state.Key)));

				foreach (DynamicLexicalStateRef child in state.ChildLexicalStates) {
					// Children are found by key in the project's state list; a key that is not
					// found there is skipped rather than emitted.
					int childIndex = lexer.LexicalStates.IndexOf(child.Key);
					if (childIndex != -1)
						statements.Add(new CodeMethodInvokeExpression(new CodePropertyReferenceExpression(variable, "ChildLexicalStates"), "Add", new CodeVariableReferenceExpression("lexicalState" + childIndex.ToString(CultureInfo.InvariantCulture))));
				}

				// Each scope is a new object. Its start group is built into lexicalPatternGroup
				// and stored before the end group is built into the same variable, so this order
				// must be kept or the start group would be overwritten.
				foreach (DynamicLexicalScope scope in state.LexicalScopes) {
					statements.Add(new CodeAssignStatement(new CodeVariableReferenceExpression("lexicalScope"), new CodeObjectCreateExpression("DynamicLexicalScope")));
					if (scope.StartLexicalPatternGroup != null) {
						AddPatternGroupStatements(statements, project, ids, state, scope.StartLexicalPatternGroup, "lexicalPatternGroup");
						statements.Add(new CodeAssignStatement(new CodePropertyReferenceExpression(new CodeVariableReferenceExpression("lexicalScope"), "StartLexicalPatternGroup"), new CodeVariableReferenceExpression("lexicalPatternGroup")));
					}
					if (scope.EndLexicalPatternGroup != null) {
						AddPatternGroupStatements(statements, project, ids, state, scope.EndLexicalPatternGroup, "lexicalPatternGroup");
						statements.Add(new CodeAssignStatement(new CodePropertyReferenceExpression(new CodeVariableReferenceExpression("lexicalScope"), "EndLexicalPatternGroup"), new CodeVariableReferenceExpression("lexicalPatternGroup")));
					}
					statements.Add(new CodeMethodInvokeExpression(new CodePropertyReferenceExpression(variable, "LexicalScopes"), "Add", new CodeVariableReferenceExpression("lexicalScope")));
				}

				foreach (DynamicLexicalPatternGroup group in state.LexicalPatternGroups) {
					// Each state-level group is added to the state right after it is built, before
					// the variable is reused.
					AddPatternGroupStatements(statements, project, ids, state, group, "lexicalPatternGroup");
					statements.Add(new CodeMethodInvokeExpression(new CodePropertyReferenceExpression(variable, "LexicalPatternGroups"), "Add", new CodeVariableReferenceExpression("lexicalPatternGroup")));
				}

				// A transition into a child language is not emitted as code, only as a comment in
				// the generated constructor.
				if ((state.Transition != null) && (state.Transition.ChildLanguage != null))
					statements.Add(new CodeCommentStatement(String.Format("The transition into the child language '{0}' is set up by the code that loads that language.", state.Transition.ChildLanguage)));
			}

			CodeDomHelper.AddSummary(constructor, "Initializes a new instance of the lexer.");
			declaration.Members.Add(constructor);
			AddImports(declaration, "System", "System.CodeDom.Compiler", "QuaneniaSoftware.Text", "QuaneniaSoftware.Text.Lexing", "QuaneniaSoftware.Text.Lexing.Implementation");
			return declaration;
		}

		/// <summary>
		/// Creates the declaration of the example text provider class.
		/// </summary>
		/// <param name="project">The <see cref="LanguageProject"/>.</param>
		/// <returns>The <see cref="CodeTypeDeclaration"/>.</returns>
		public static CodeTypeDeclaration CreateExampleTextProviderClassDeclaration(LanguageProject project) {
			if (project == null)
				throw new ArgumentNullException("project");

			CodeTypeDeclaration declaration = CodeDomHelper.CreateClass(project.LanguageKey + "ExampleTextProvider", String.Format("Provides example text for the <b>{0}</b> language.", GetEscapedLanguageDescription(project)));
			// object is named first, as for the classification type provider, so the interface is
			// written as an implemented one.
			declaration.BaseTypes.Add(typeof(object));
			declaration.BaseTypes.Add("IExampleTextProvider");
			// The text is emitted as a string literal, with null written as an empty string.
			CodeMemberProperty property = CodeDomHelper.CreateGetProperty(new CodeTypeReference(typeof(string)), "ExampleText", "Gets the example text.", new CodePrimitiveExpression(project.ExampleText ?? String.Empty));
			property.ImplementationTypes.Add("IExampleTextProvider");
			declaration.Members.Add(property);
			AddImports(declaration, "System.CodeDom.Compiler", "QuaneniaSoftware.Text");
			return declaration;
		}

		/// <summary>
		/// Creates the declaration of the class of lexical state ids.
		/// </summary>
		/// <param name="project">The <see cref="LanguageProject"/>.</param>
		/// <returns>The <see cref="CodeTypeDeclaration"/>.</returns>
		public static CodeTypeDeclaration CreateLexicalStateIdClassDeclaration(LanguageProject project) {
			if (project == null)
				throw new ArgumentNullException("project");

			// State ids start at 0 in LexerIdTable order; a project without a lexer gives an empty
			// table, so MinId is 0 and MaxId is -1.
			CodeTypeDeclaration declaration = CreateIdClassDeclaration(project.LanguageKey + "LexicalStateId", "LexicalStateIdProviderBase",
				String.Format("Contains the ids of the lexical states of the <b>{0}</b> lexer.", GetEscapedLanguageDescription(project)), new LexerIdTable(project.Lexer).LexicalStates, 0);
			AddImports(declaration, "QuaneniaSoftware.Text.Lexing.Implementation");
			return declaration;
		}

		/// <summary>
		/// Creates the declaration of the syntax language class, which registers the language's services.
		/// </summary>
		/// <param name="project">The <see cref="LanguageProject"/>.</param>
		/// <returns>The <see cref="CodeTypeDeclaration"/>.</returns>
		public static CodeTypeDeclaration CreateSyntaxLanguageClassDeclaration(LanguageProject project) {
			if (project == null)
				throw new ArgumentNullException("project");

			string key = project.LanguageKey;
			CodeTypeDeclaration declaration = CodeDomHelper.CreateClass(key + "SyntaxLanguage", String.Format("Represents the <b>{0}</b> syntax language.", GetEscapedLanguageDescription(project)));
			declaration.BaseTypes.Add("SyntaxLanguage");

			CodeConstructor constructor = new CodeConstructor() { Attributes = MemberAttributes.Public };
			// The language key goes to the SyntaxLanguage base constructor.
			constructor.BaseConstructorArgs.Add(new CodePrimitiveExpression(key));
			// providerArguments stays empty without classification types and otherwise holds the
			// local provider; this matches the constructor parameters the lexer and tagger
			// provider generators add under the same test.
			CodeExpression[] providerArguments = new CodeExpression[0];
			if (HasClassificationTypes(project)) {
				constructor.Statements.Add(new CodeCommentStatement("Create the classification types and register their styles"));
				constructor.Statements.Add(new CodeVariableDeclarationStatement(key + "ClassificationTypeProvider", "classificationTypeProvider", new CodeObjectCreateExpression(key + "ClassificationTypeProvider")));
				// RegisterAll is called for its effect: reading every property creates and
				// registers all classification types up front, before the lexer and tagger
				// provider are constructed.
				constructor.Statements.Add(new CodeMethodInvokeExpression(new CodeVariableReferenceExpression("classificationTypeProvider"), "RegisterAll"));
				// The provider is registered as a service under its interface type, the same type
				// the lexer and tagger take.
				constructor.Statements.Add(CodeDomHelper.CreateGenericInvoke(new CodeThisReferenceExpression(), "RegisterService", new CodeTypeReference("I" + key + "ClassificationTypeProvider"), new CodeVariableReferenceExpression("classificationTypeProvider")));
				providerArguments = new CodeExpression[] { new CodeVariableReferenceExpression("classificationTypeProvider") };
			}

			// Only a dynamic lexer is generated, so only it is created and registered here; for a
			// programmatic lexer the constructor gets a comment marking where to register one.
			if (project.Lexer is DynamicLexer) {
				constructor.Statements.Add(new CodeCommentStatement("Register the lexer"));
				constructor.Statements.Add(new CodeMethodInvokeExpression(new CodeThisReferenceExpression(), "RegisterLexer", new CodeObjectCreateExpression(key + "Lexer", providerArguments)));
			}
			else if (project.Lexer is ProgrammaticLexer)
				constructor.Statements.Add(new CodeCommentStatement("Register the hand-written lexer here"));

			// The token tagger provider is registered for any lexer except none or a
			// DataflowLexer.
			if ((project.Lexer != null) && !(project.Lexer is DataflowLexer)) {
				constructor.Statements.Add(new CodeCommentStatement("Register the token tagger provider"));
				constructor.Statements.Add(new CodeMethodInvokeExpression(new CodeThisReferenceExpression(), "RegisterService", new CodeObjectCreateExpression(key + "TokenTaggerProvider", providerArguments)));
			}

			// The example text provider is registered only when there is text, though its own
			// generator would write an empty string for none.
			if (!String.IsNullOrEmpty(project.ExampleText)) {
				constructor.Statements.Add(new CodeCommentStatement("Register the example text provider"));
				constructor.Statements.Add(CodeDomHelper.CreateGenericInvoke(new CodeThisReferenceExpression(), "RegisterService", new CodeTypeReference("IExampleTextProvider"), new CodeObjectCreateExpression(key + "ExampleTextProvider")));
			}

			CodeDomHelper.AddSummary(constructor, "Initializes a new instance of the language.");
			declaration.Members.Add(constructor);
			AddImports(declaration, "System.CodeDom.Compiler", "QuaneniaSoftware.Text", "QuaneniaSoftware.Text.Implementation");
			return declaration;
		}

		/// <summary>
		/// Creates the declaration of the class of token ids.
		/// </summary>
		/// <param name="project">The <see cref="LanguageProject"/>.</param>
		/// <returns>The <see cref="CodeTypeDeclaration"/>.</returns>
		public static CodeTypeDeclaration CreateTokenIdClassDeclaration(LanguageProject project) {
			if (project == null)
				throw new ArgumentNullException("project");

			// Token ids start at 1 in LexerIdTable order, so a lexer with tokens A and B gets A =
			// 1 and B = 2, and ContainsId(0) is false.
			CodeTypeDeclaration declaration = CreateIdClassDeclaration(project.LanguageKey + "TokenId", "TokenIdProviderBase",
				String.Format("Contains the ids of the tokens of the <b>{0}</b> lexer.", GetEscapedLanguageDescription(project)), new LexerIdTable(project.Lexer).Tokens, 1);
			AddImports(declaration, "QuaneniaSoftware.Text.Lexing.Implementation");
			return declaration;
		}

		/// <summary>
		/// Creates the declaration of the token tagger class, which classifies tokens by their ids.
		/// </summary>
		/// <param name="project">The <see cref="LanguageProject"/>.</param>
		/// <returns>The <see cref="CodeTypeDeclaration"/>.</returns>
		public static CodeTypeDeclaration CreateTokenTaggerClassDeclaration(LanguageProject project) {
			// Both tagger methods forward to TokenTaggerGenerator.
			return TokenTaggerGenerator.CreateTokenTaggerClassDeclaration(project);
		}

		/// <summary>
		/// Creates the declaration of the token tagger provider class.
		/// </summary>
		/// <param name="project">The <see cref="LanguageProject"/>.</param>
		/// <returns>The <see cref="CodeTypeDeclaration"/>.</returns>
		public static CodeTypeDeclaration CreateTokenTaggerProviderClassDeclaration(LanguageProject project) {
			return TokenTaggerGenerator.CreateTokenTaggerProviderClassDeclaration(project);
		}

		/// <summary>
		/// Writes type declarations, within the project's output namespace, in the language of a CodeDom provider.
		/// </summary>
		/// <param name="project">The <see cref="LanguageProject"/>.</param>
		/// <param name="codeDomProvider">The <see cref="CodeDomProvider"/> of the output language.</param>
		/// <param name="typeDeclarations">The type declarations.</param>
		/// <returns>The code.</returns>
		public static string GenerateCodeForTypeDeclarations(LanguageProject project, CodeDomProvider codeDomProvider, params CodeTypeDeclaration[] typeDeclarations) {
			if (project == null)
				throw new ArgumentNullException("project");
			if (codeDomProvider == null)
				throw new ArgumentNullException("codeDomProvider");
			if (typeDeclarations == null)
				throw new ArgumentNullException("typeDeclarations");

			// A null output namespace becomes an empty namespace name.
			CodeNamespace codeNamespace = new CodeNamespace(project.OutputNamespaceName ?? String.Empty);
			List<string> imports = new List<string>();
			// Imports from all declarations are merged without duplicates; a declaration without
			// recorded imports adds none.
			foreach (CodeTypeDeclaration typeDeclaration in typeDeclarations) {
				List<string> declarationImports = typeDeclaration.UserData[ImportsKey] as List<string>;
				if (declarationImports != null) {
					foreach (string import in declarationImports) {
						if (!imports.Contains(import))
							imports.Add(import);
					}
				}
				// Types are written in the order the declarations are given.
				codeNamespace.Types.Add(typeDeclaration);
			}
			// The ordinal sort orders by character code, so QuaneniaSoftware.Text comes before
			// System, and System before System.CodeDom.Compiler; the output does not vary with
			// culture.
			imports.Sort(StringComparer.Ordinal);
			foreach (string import in imports)
				codeNamespace.Imports.Add(new CodeNamespaceImport(import));

			// VerbatimOrder writes members in the order the generators added them rather than
			// grouping them by kind; Block bracing puts the opening braces on the same line, and
			// tabs indent.
			CodeGeneratorOptions options = new CodeGeneratorOptions() {
				BlankLinesBetweenMembers = true,
				BracingStyle = "Block",
				IndentString = "\t",
				VerbatimOrder = true,
			};
			// The writer uses the invariant culture, so the formatting of the written text does
			// not depend on the machine's culture.
			using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture)) {
				codeDomProvider.GenerateCodeFromNamespace(codeNamespace, writer, options);
				return writer.ToString();
			}
		}

		#endregion

	}

}
