/*
 * Builds the CodeDom declarations of a language's token tagger and of its provider. The tagger's
 * ClassifyToken compares a token's id with the generated token id constants and returns a property
 * of the classification type provider. It does so through a map from token key to classification
 * key, collected from the dynamic lexer's states and pattern groups. The provider gives each
 * document one tagger, kept in the document's properties and built by a nested factory. Both
 * classes take a classification type provider only when the project has classification types, the
 * same Count > 0 test the syntax language generator uses to decide whether to pass one.
 */
namespace QuaneniaSoftware.Text.LanguageGeneration.Implementation {

	using System;
	using System.CodeDom;
	using System.Collections.Generic;
	using QuaneniaSoftware.Text.CodeDom;
	using QuaneniaSoftware.Text.LanguageSerialization;

	/// <summary>
	/// Creates the declarations of the token tagger of a language and of its provider.
	/// </summary>
	internal static class TokenTaggerGenerator {

		/// <summary>
		/// Adds the classification of a token key, unless the key already has one.
		/// </summary>
		private static void AddClassification(LanguageProject project, Dictionary<string, string> classifications, List<string> order, string tokenKey, string classificationTypeKey) {
			// The first pair recorded for a token key wins, so later pairs never override it. A
			// pair is also dropped when either key is empty, or when the project's
			// ClassificationTypes lookup of the classification key yields null, so ClassifyToken
			// only names provider properties for classification types the project has.
			if (String.IsNullOrEmpty(tokenKey) || String.IsNullOrEmpty(classificationTypeKey) || classifications.ContainsKey(tokenKey) || (project.ClassificationTypes[classificationTypeKey] == null))
				return;
			// The dictionary gives no reliable enumeration order, so order keeps insertion order;
			// it decides the order of the id tests emitted in ClassifyToken.
			classifications.Add(tokenKey, classificationTypeKey);
			order.Add(tokenKey);
		}

		/// <summary>
		/// Creates the declaration of the token tagger class, which classifies tokens by their ids.
		/// </summary>
		public static CodeTypeDeclaration CreateTokenTaggerClassDeclaration(LanguageProject project) {
			if (project == null)
				throw new ArgumentNullException("project");

			string key = project.LanguageKey;
			// hasProvider decides whether the tagger takes and stores a classification type
			// provider; the provider generator below makes the same test, so the arguments it
			// passes match this constructor.
			bool hasProvider = project.ClassificationTypes.Count > 0;
			CodeTypeDeclaration declaration = CodeDomHelper.CreateClass(key + "TokenTagger", String.Format("Represents a tagger that classifies the tokens of the <b>{0}</b> language.", LanguageGenerator.GetEscapedLanguageDescription(project)));
			// Base and parameter types are written as simple names; they resolve through the
			// namespaces recorded by AddImports at the end.
			declaration.BaseTypes.Add("TokenTagger");

			// Every tagger takes the document and hands it to the TokenTagger base constructor.
			CodeConstructor constructor = new CodeConstructor() { Attributes = MemberAttributes.Public };
			constructor.Parameters.Add(new CodeParameterDeclarationExpression("ICodeDocument", "document"));
			constructor.BaseConstructorArgs.Add(new CodeArgumentReferenceExpression("document"));
			// The generated constructor throws ArgumentNullException for a null provider before
			// storing it in the field that ClassifyToken's returns read.
			if (hasProvider) {
				declaration.Members.Add(new CodeMemberField("I" + key + "ClassificationTypeProvider", "classificationTypeProvider"));
				constructor.Parameters.Add(new CodeParameterDeclarationExpression("I" + key + "ClassificationTypeProvider", "classificationTypeProvider"));
				constructor.Statements.Add(CodeDomHelper.CreateArgumentNullCheck("classificationTypeProvider"));
				constructor.Statements.Add(new CodeAssignStatement(LanguageGenerator.ThisField("classificationTypeProvider"), new CodeArgumentReferenceExpression("classificationTypeProvider")));
			}
			CodeDomHelper.AddSummary(constructor, "Initializes a new instance of the tagger.");
			declaration.Members.Add(constructor);

			// Which classification type each token key has: a pattern group's own, else its state's default
			Dictionary<string, string> classifications = new Dictionary<string, string>(StringComparer.Ordinal);
			// The dictionary compares keys ordinally, so token keys that differ only in case get
			// separate entries.
			List<string> order = new List<string>();
			// Only a dynamic lexer has pattern groups to read; for a programmatic lexer or none
			// the map stays empty and the generated ClassifyToken always returns null.
			DynamicLexer lexer = project.Lexer as DynamicLexer;
			if (lexer != null) {
				foreach (DynamicLexicalState state in lexer.LexicalStates) {
					// Groups are visited in the same order LexerIdTable numbers tokens: each
					// scope's start and end groups, then the state's own pattern groups.
					List<DynamicLexicalPatternGroup> groups = new List<DynamicLexicalPatternGroup>();
					foreach (DynamicLexicalScope scope in state.LexicalScopes) {
						if (scope.StartLexicalPatternGroup != null)
							groups.Add(scope.StartLexicalPatternGroup);
						if (scope.EndLexicalPatternGroup != null)
							groups.Add(scope.EndLexicalPatternGroup);
					}
					groups.AddRange(state.LexicalPatternGroups);
					// A group without a token key stands for the state's default token, and a
					// group without a classification takes the state's default one. Example: a
					// state whose default token Text has classification PlainText, with a group
					// that has no token key but classification Keyword, maps Text to Keyword,
					// because the group is visited before the state's own pair on the next line.
					foreach (DynamicLexicalPatternGroup group in groups)
						AddClassification(project, classifications, order, String.IsNullOrEmpty(group.TokenKey) ? state.DefaultTokenKey : group.TokenKey, String.IsNullOrEmpty(group.ClassificationTypeKey) ? state.DefaultClassificationTypeKey : group.ClassificationTypeKey);
					// The state's own default pairing comes last, so it only fills in a default
					// token key that no group claimed; across states, the first state to map a key
					// wins.
					AddClassification(project, classifications, order, state.DefaultTokenKey, state.DefaultClassificationTypeKey);
				}
			}

			CodeMemberMethod classifyToken = new CodeMemberMethod() { Name = "ClassifyToken", ReturnType = new CodeTypeReference("IClassificationType"), Attributes = MemberAttributes.Public | MemberAttributes.Override };
			classifyToken.Parameters.Add(new CodeParameterDeclarationExpression("IToken", "token"));
			// With no mapped keys the body is only the final return of null, and the provider
			// field is never read.
			if (order.Count > 0) {
				CodeConditionStatement ifToken = new CodeConditionStatement(new CodeBinaryOperatorExpression(new CodeArgumentReferenceExpression("token"), CodeBinaryOperatorType.IdentityInequality, new CodePrimitiveExpression(null)));
				// The generated body checks token for null, reads token.Id once into a local, then
				// emits one test per mapped key in order, such as returning
				// this.classificationTypeProvider's Keyword property when id equals the Keyword
				// constant of the LanguageKey + TokenId class.
				ifToken.TrueStatements.Add(new CodeVariableDeclarationStatement(typeof(int), "id", new CodePropertyReferenceExpression(new CodeArgumentReferenceExpression("token"), "Id")));
				foreach (string tokenKey in order) {
					ifToken.TrueStatements.Add(new CodeConditionStatement(
						new CodeBinaryOperatorExpression(new CodeVariableReferenceExpression("id"), CodeBinaryOperatorType.ValueEquality, LanguageGenerator.TypeField(key + "TokenId", tokenKey)),
						new CodeMethodReturnStatement(new CodePropertyReferenceExpression(LanguageGenerator.ThisField("classificationTypeProvider"), classifications[tokenKey]))));
				}
				classifyToken.Statements.Add(ifToken);
			}
			// Reached for a null token and for any id no mapped key matches, such as tokens whose
			// key got no classification.
			classifyToken.Statements.Add(new CodeMethodReturnStatement(new CodePrimitiveExpression(null)));
			CodeDomHelper.AddSummary(classifyToken, "Returns the classification type of a token, or <c>null</c> for none.");
			declaration.Members.Add(classifyToken);

			// GenerateCodeForTypeDeclarations merges these recorded namespaces into the sorted
			// imports of the written file.
			LanguageGenerator.AddImports(declaration, "System", "System.CodeDom.Compiler", "QuaneniaSoftware.Text", "QuaneniaSoftware.Text.Lexing", "QuaneniaSoftware.Text.Tagging.Implementation");
			return declaration;
		}

		/// <summary>
		/// Creates the declaration of the token tagger provider class, which gives each document one token tagger.
		/// </summary>
		public static CodeTypeDeclaration CreateTokenTaggerProviderClassDeclaration(LanguageProject project) {
			if (project == null)
				throw new ArgumentNullException("project");

			string key = project.LanguageKey;
			string taggerName = key + "TokenTagger";
			string name = taggerName + "Provider";
			bool hasProvider = project.ClassificationTypes.Count > 0;
			// The tagger type is the generic argument of the base class, the factory's return type
			// and the type argument of GetOrCreateSingleton.
			CodeTypeReference taggerType = new CodeTypeReference(taggerName);

			CodeTypeDeclaration declaration = CodeDomHelper.CreateClass(name, String.Format("Represents a provider of the taggers that classify the tokens of the <b>{0}</b> language.", LanguageGenerator.GetEscapedLanguageDescription(project)));
			declaration.BaseTypes.Add(new CodeTypeReference("TaggerProviderBase", taggerType));
			declaration.BaseTypes.Add("ICodeDocumentTaggerProvider");

			// The factory that creates a document's tagger
			CodeTypeDeclaration factory = new CodeTypeDeclaration("TaggerFactory") { IsClass = true, TypeAttributes = System.Reflection.TypeAttributes.NestedPublic };
			// CodeDom has no lambda expression, so the document and the provider a new tagger
			// needs are held by this nested factory, and its CreateTagger method becomes the
			// creator delegate in GetTagger.
			CodeDomHelper.AddSummary(factory, "Creates the tagger of a document.");
			factory.Members.Add(new CodeMemberField("ICodeDocument", "documentValue"));
			factory.Members.Add(new CodeMemberField(name, "providerValue"));
			// MemberAttributes.Assembly makes the factory constructor internal to the generated
			// assembly.
			CodeConstructor factoryConstructor = new CodeConstructor() { Attributes = MemberAttributes.Assembly };
			factoryConstructor.Parameters.Add(new CodeParameterDeclarationExpression(name, "provider"));
			factoryConstructor.Parameters.Add(new CodeParameterDeclarationExpression("ICodeDocument", "document"));
			factoryConstructor.Statements.Add(new CodeAssignStatement(LanguageGenerator.ThisField("providerValue"), new CodeArgumentReferenceExpression("provider")));
			factoryConstructor.Statements.Add(new CodeAssignStatement(LanguageGenerator.ThisField("documentValue"), new CodeArgumentReferenceExpression("document")));
			factory.Members.Add(factoryConstructor);
			CodeMemberMethod createTagger = new CodeMemberMethod() { Name = "CreateTagger", ReturnType = taggerType, Attributes = MemberAttributes.Public | MemberAttributes.Final };
			CodeObjectCreateExpression newTagger = new CodeObjectCreateExpression(taggerType, LanguageGenerator.ThisField("documentValue"));
			// The factory reads the provider's private classificationTypeProviderValue field,
			// which a nested class may do; it is passed only under hasProvider, the same test that
			// declares that field and the matching tagger constructor parameter.
			if (hasProvider)
				newTagger.Parameters.Add(new CodeFieldReferenceExpression(LanguageGenerator.ThisField("providerValue"), "classificationTypeProviderValue"));
			createTagger.Statements.Add(new CodeMethodReturnStatement(newTagger));
			CodeDomHelper.AddSummary(createTagger, "Creates the tagger.");
			factory.Members.Add(createTagger);
			declaration.Members.Add(factory);

			CodeConstructor constructor = new CodeConstructor() { Attributes = MemberAttributes.Public };
			// As in the tagger, a null provider is rejected before it is stored for the factory to
			// read.
			if (hasProvider) {
				declaration.Members.Add(new CodeMemberField("I" + key + "ClassificationTypeProvider", "classificationTypeProviderValue") { Attributes = MemberAttributes.Private });
				constructor.Parameters.Add(new CodeParameterDeclarationExpression("I" + key + "ClassificationTypeProvider", "classificationTypeProvider"));
				constructor.Statements.Add(CodeDomHelper.CreateArgumentNullCheck("classificationTypeProvider"));
				constructor.Statements.Add(new CodeAssignStatement(LanguageGenerator.ThisField("classificationTypeProviderValue"), new CodeArgumentReferenceExpression("classificationTypeProvider")));
			}
			CodeDomHelper.AddSummary(constructor, "Initializes a new instance of the provider.");
			declaration.Members.Add(constructor);

			// ITagger<T> GetTagger<T>(ICodeDocument document) where T : ITag
			CodeTypeParameter typeParameter = new CodeTypeParameter("T");
			// T is constrained to ITag in the generated signature.
			typeParameter.Constraints.Add(new CodeTypeReference("ITag"));
			CodeTypeReference requestedTaggerType = new CodeTypeReference("ITagger", new CodeTypeReference(typeParameter));
			CodeMemberMethod getTagger = new CodeMemberMethod() { Name = "GetTagger", ReturnType = requestedTaggerType, Attributes = MemberAttributes.Public | MemberAttributes.Final };
			getTagger.TypeParameters.Add(typeParameter);
			// ImplementationTypes lets languages such as VB write the Implements clause for
			// ICodeDocumentTaggerProvider.
			getTagger.ImplementationTypes.Add("ICodeDocumentTaggerProvider");
			getTagger.Parameters.Add(new CodeParameterDeclarationExpression("ICodeDocument", "document"));
			// The document's Properties are asked for the tagger stored under
			// typeof(ITagger<ITokenTag>), with the factory's CreateTagger as the creator; that
			// fixed key is what gives one tagger per document whatever T is requested.
			CodeExpression getSingleton = CodeDomHelper.CreateGenericInvoke(new CodePropertyReferenceExpression(new CodeArgumentReferenceExpression("document"), "Properties"), "GetOrCreateSingleton", taggerType,
				new CodeTypeOfExpression(new CodeTypeReference("ITagger", new CodeTypeReference("ITokenTag"))),
				new CodeDelegateCreateExpression(new CodeTypeReference("PropertyDictionary.Creator", taggerType), new CodeVariableReferenceExpression("factory"), "CreateTagger"));
			// The factory and the singleton are reached only when ITagger<T> is assignable from
			// the tagger type. The factory's declaration must be emitted before the return,
			// because the getSingleton expression names the factory variable.
			getTagger.Statements.Add(new CodeConditionStatement(
				new CodeMethodInvokeExpression(new CodeTypeOfExpression(requestedTaggerType), "IsAssignableFrom", new CodeTypeOfExpression(taggerType)),
				new CodeVariableDeclarationStatement("TaggerFactory", "factory", new CodeObjectCreateExpression("TaggerFactory", new CodeThisReferenceExpression(), new CodeArgumentReferenceExpression("document"))),
				new CodeMethodReturnStatement(new CodeCastExpression(requestedTaggerType, getSingleton))));
			// Any tag type the tagger cannot serve gets null.
			getTagger.Statements.Add(new CodeMethodReturnStatement(new CodePrimitiveExpression(null)));
			CodeDomHelper.AddSummary(getTagger, "Returns the tagger of a document for a type of tag, or <c>null</c> if the tagger gives no such tags.");
			declaration.Members.Add(getTagger);

			LanguageGenerator.AddImports(declaration, "System", "System.CodeDom.Compiler", "QuaneniaSoftware.Text", "QuaneniaSoftware.Text.Tagging", "QuaneniaSoftware.Text.Tagging.Implementation", "QuaneniaSoftware.Text.Utility");
			return declaration;
		}

	}

}
