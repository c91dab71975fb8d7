/*
 * Tests what can be done with a language project. It is saved and loaded back, an older XML
 * definition is imported, it is validated, C# is generated from it and compiled in memory, and it
 * is saved as a language definition that a serializer loads into a working language. Most tests
 * start from CreateProject. That method builds one model with two classification types, a dynamic
 * lexer whose default state nests a block-comment state, and an AST node with two properties. The
 * code-generation test and the definition test both lex the project's example text and expect the
 * same tokens; the generated-code test also checks their classifications.
 */
namespace QuaneniaSoftware.Tests.LanguageSerialization {

	using System;
	using System.CodeDom;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Text;
	using Microsoft.CodeAnalysis;
	using Microsoft.CodeAnalysis.CSharp;
	using Microsoft.CodeAnalysis.Emit;
	using Microsoft.CSharp;
	using QuaneniaSoftware.Text;
	using CodeDocument = QuaneniaSoftware.Text.Implementation.CodeDocument;
	using SyntaxLanguageDefinitionSerializer = QuaneniaSoftware.Text.Implementation.SyntaxLanguageDefinitionSerializer;
	using QuaneniaSoftware.Text.LanguageGeneration;
	using QuaneniaSoftware.Text.LanguageSerialization;
	using QuaneniaSoftware.Text.Lexing;
	using Xunit;
	using HighlightingStyleRegistry = QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.HighlightingStyleRegistry;
	using SyntaxLanguage = QuaneniaSoftware.Text.Implementation.SyntaxLanguage;
	using TokenTagger = QuaneniaSoftware.Text.Tagging.Implementation.TokenTagger;
	using DynamicLexicalPatternType = QuaneniaSoftware.Text.Lexing.Implementation.DynamicLexicalPatternType;

	/// <summary>
	/// Tests the jobs of language projects: save and load, import, validation, code generation and the language definition.
	/// </summary>
	public class LanguageProjectTests {

		/// <summary>
		/// Builds, through the model, a project with a dynamic lexer of two states (code and a block comment), a classification
		/// type, and an AST node with properties.
		/// </summary>
		private static LanguageProject CreateProject() {
			// The example text mixes lowercase and uppercase 'let', a number, other text, a block
			// comment and a CRLF. One lexing pass therefore covers the case-insensitive keywords,
			// the regex groups, the default token and the comment state.
			LanguageProject project = new LanguageProject() {
				LanguageKey = "Calc",
				LanguageDescription = "Calculator",
				OutputLanguageKey = "CSharp",
				OutputNamespaceName = "Sample.Calc",
				OutputPath = Path.GetTempPath(),
				ExampleText = "let x = 42 /* answer */\r\nLET y",
			};
			// Pattern groups and states refer to these keys through ClassificationTypeKey. Only
			// Keyword is bold.
			project.ClassificationTypes.Add(new ClassificationType() { Key = "Keyword", Description = "Keyword", DefaultStyle = new HighlightingStyle() { Foreground = "#0000FF", IsBold = true } });
			project.ClassificationTypes.Add(new ClassificationType() { Key = "Comment", Description = "Comment", DefaultStyle = new HighlightingStyle() { Foreground = "#008000" } });

			DynamicLexer lexer = new DynamicLexer();
			// The number pattern below refers to this macro as {Digit}.
			lexer.LexicalMacros.Add(new DynamicLexicalMacro() { Key = "Digit", Pattern = "[0-9]" });

			// Text that no group in this state matches becomes a Text token, as 'x' and '=' do in
			// the example.
			DynamicLexicalState code = new DynamicLexicalState() { Key = "Default", DefaultTokenKey = "Text" };
			// Makes Comment a child state, so its scope's start pattern can be matched from code.
			code.ChildLexicalStates.Add(new DynamicLexicalStateRef() { Key = "Comment" });
			// An explicit-pattern group that ignores case, so 'LET' is a Let token too. Its Type
			// is left at the default, unlike the two regex groups.
			DynamicLexicalPatternGroup keywords = new DynamicLexicalPatternGroup() { TokenKey = "Let", ClassificationTypeKey = "Keyword", CaseSensitivity = CaseSensitivity.Insensitive };
			keywords.Patterns.Add("let");
			code.LexicalPatternGroups.Add(keywords);
			// {Digit}+ expands through the macro, so 42 is one Number token.
			DynamicLexicalPatternGroup numbers = new DynamicLexicalPatternGroup() { Type = DynamicLexicalPatternType.RegularExpression, TokenKey = "Number" };
			numbers.Patterns.Add("{Digit}+");
			code.LexicalPatternGroups.Add(numbers);
			DynamicLexicalPatternGroup whitespace = new DynamicLexicalPatternGroup() { Type = DynamicLexicalPatternType.RegularExpression, TokenKey = "Whitespace" };
			whitespace.Patterns.Add(@"\s+");
			code.LexicalPatternGroups.Add(whitespace);
			lexer.LexicalStates.Add(code);

			// Text between the scope's patterns becomes CommentText. The state's default
			// classification is Comment, which the generated tagger also gives to the start and
			// end tokens.
			DynamicLexicalState comment = new DynamicLexicalState() { Key = "Comment", DefaultTokenKey = "CommentText", DefaultClassificationTypeKey = "Comment" };
			DynamicLexicalScope scope = new DynamicLexicalScope() { StartLexicalPatternGroup = new DynamicLexicalPatternGroup() { TokenKey = "CommentStart" }, EndLexicalPatternGroup = new DynamicLexicalPatternGroup() { TokenKey = "CommentEnd" } };
			scope.StartLexicalPatternGroup.Patterns.Add("/*");
			scope.EndLexicalPatternGroup.Patterns.Add("*/");
			comment.LexicalScopes.Add(scope);
			lexer.LexicalStates.Add(comment);
			project.Lexer = lexer;

			// The second property is a child node of type IAstNode; the first keeps the default
			// property type.
			AstNode node = new AstNode() { Key = "Assignment", Description = "Assignment" };
			node.Properties.Add(new AstNodeProperty() { Key = "Name", Description = "Variable name" });
			node.Properties.Add(new AstNodeProperty() { Key = "Value", PropertyType = AstNodePropertyType.ChildNode, Type = "IAstNode" });
			project.AstNodes.Add(node);
			// Only the debugger settings of the LL parser are set; one of them is checked after
			// the round trip.
			project.LLParser = new LLParser() { DebuggerAssemblyPath = "Calc.dll", DebuggerParserTypeName = "Sample.Calc.CalcParser" };
			return project;
		}

		[Fact]
		public void SavedProjectLoadsBackUnchanged() {
			LanguageProject project = CreateProject();
			LanguageProjectSerializer serializer = new LanguageProjectSerializer();
			// A unique temporary name keeps runs from sharing a file, and the finally block
			// deletes it even when an assertion fails.
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".langproj");
			try {
				serializer.SaveToFile(project, path, false);
				LanguageProject loaded = serializer.LoadFromFile(path);

				// Comparing the saved text of both projects checks the whole model at once. The
				// assertions after it check particular values that a round trip could lose.
				Assert.Equal(serializer.SaveToString(project, false), serializer.SaveToString(loaded, false));
				Assert.Equal(project.ExampleText, loaded.ExampleText);
				DynamicLexer lexer = (DynamicLexer)loaded.Lexer;
				Assert.Equal(new[] { "Default", "Comment" }, lexer.LexicalStates.Select(s => s.Key));
				Assert.Equal("*/", lexer.LexicalStates[1].LexicalScopes[0].EndLexicalPatternGroup.Patterns[0]);
				Assert.Equal(CaseSensitivity.Insensitive, lexer.LexicalStates[0].LexicalPatternGroups[0].CaseSensitivity);
				Assert.Equal(AstNodePropertyType.ChildNode, loaded.AstNodes[0].Properties[1].PropertyType);
				Assert.Equal("Sample.Calc.CalcParser", loaded.LLParser.DebuggerParserTypeName);
				// Loading records on the project the path it came from.
				Assert.Equal(path, loaded.Filename);
			}
			finally {
				File.Delete(path);
			}
		}

		[Fact]
		public void OlderDefinitionIsImported() {
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
			// Writes the older XML form, which uses Styles, Macros, and States with Keywords,
			// Regex, Children and Enter/Exit patterns.
			File.WriteAllText(path,
				"<Language Key='Calc' Description='Calculator'>" +
				"<Styles><Style Key='Keyword' Foreground='#0000FF' Bold='true' /></Styles>" +
				"<Macros><Macro Key='Digit' Pattern='[0-9]' /></Macros>" +
				"<States>" +
				"<State Key='Default' TokenKey='Text'><Children>Comment</Children><Keywords TokenKey='Keyword' Style='Keyword' IgnoreCase='true'>let var</Keywords><Regex TokenKey='Number' Pattern='{Digit}+' /></State>" +
				"<State Key='Comment' TokenKey='CommentText'><Enter TokenKey='CommentStart' Pattern='/\\*' /><Exit TokenKey='CommentEnd' Pattern='\\*/' /></State>" +
				"</States><Example>let x = 1</Example></Language>");
			try {
				// Import maps each old element into the model. Bold is kept, IgnoreCase becomes
				// Insensitive, the space-separated keywords become separate patterns, Children
				// becomes child-state references, and Exit becomes the scope's end group.
				LanguageProject project = new LanguageProjectSerializer().ImportFromFile(path);

				Assert.Equal("Calc", project.LanguageKey);
				Assert.Equal("let x = 1", project.ExampleText);
				Assert.True(project.ClassificationTypes[0].DefaultStyle.IsBold);
				DynamicLexer lexer = (DynamicLexer)project.Lexer;
				Assert.Equal("[0-9]", lexer.LexicalMacros["Digit"].Pattern);
				DynamicLexicalPatternGroup keywords = lexer.LexicalStates["Default"].LexicalPatternGroups[0];
				Assert.Equal(new[] { "let", "var" }, keywords.Patterns);
				Assert.Equal(CaseSensitivity.Insensitive, keywords.CaseSensitivity);
				Assert.Equal("Comment", lexer.LexicalStates["Default"].ChildLexicalStates[0].Key);
				// The regex escape of the Exit pattern is kept as written.
				Assert.Equal(@"\*/", lexer.LexicalStates["Comment"].LexicalScopes[0].EndLexicalPatternGroup.Patterns[0]);
			}
			finally {
				File.Delete(path);
			}
		}

		[Fact]
		public void ValidateReportsFaultsWithTheirCodes() {
			LanguageProject project = CreateProject();
			// The untouched project must be valid, so each error that follows comes from a fault
			// added below.
			Assert.True(project.Validate());
			Assert.Empty(project.ValidationErrors);

			// Each change below adds one fault: a key with a space, an empty namespace segment, an
			// output path that does not exist, and a duplicate classification key. It goes on with
			// a duplicate property key, a macro that refers to itself, a child state that does not
			// exist, and a group with no patterns. It ends with an unparsable regex that also
			// names an unknown classification, a state nothing refers to, and a scope with no end
			// group.
			project.LanguageKey = "My Language";
			project.OutputNamespaceName = "Sample..Calc";
			project.OutputPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			project.ClassificationTypes.Add(new ClassificationType() { Key = "Keyword" });
			project.AstNodes[0].Properties.Add(new AstNodeProperty() { Key = "Value" });
			DynamicLexer lexer = (DynamicLexer)project.Lexer;
			lexer.LexicalMacros.Add(new DynamicLexicalMacro() { Key = "Loop", Pattern = "a{Loop}" });
			lexer.LexicalStates[0].ChildLexicalStates.Add(new DynamicLexicalStateRef() { Key = "Missing" });
			lexer.LexicalStates[0].LexicalPatternGroups.Add(new DynamicLexicalPatternGroup() { TokenKey = "Empty" });
			DynamicLexicalPatternGroup badRegex = new DynamicLexicalPatternGroup() { Type = DynamicLexicalPatternType.RegularExpression, ClassificationTypeKey = "Unknown" };
			badRegex.Patterns.Add("(");
			lexer.LexicalStates[0].LexicalPatternGroups.Add(badRegex);
			lexer.LexicalStates.Add(new DynamicLexicalState() { Key = "Orphan" });
			lexer.LexicalStates[1].LexicalScopes[0].EndLexicalPatternGroup = null;

			Assert.False(project.Validate());
			// The codes are deduplicated and sorted ordinally, so the test does not depend on the
			// order of reports or how many one fault gives.
			Assert.Equal(new[] { "AST002", "CLT002", "GEN002", "GEN003", "GNL001", "LEX022", "LEX031", "LEX033", "LEX046", "LEX050", "LEX051", "LEX053" },
				project.ValidationErrors.Select(e => e.Code).Distinct().OrderBy(c => c, StringComparer.Ordinal));

			// The scope fault is a warning, and its context is an array holding the state and then
			// the scope whose end group was removed.
			ValidationError scopeError = project.ValidationErrors.Single(e => e.Code == "LEX046");
			Assert.Equal(QuaneniaSoftware.Text.Parsing.ParseErrorLevel.Warning, scopeError.Level);
			Assert.Same(lexer.LexicalStates[1], ((object[])scopeError.Context)[0]);
			Assert.Same(lexer.LexicalStates[1].LexicalScopes[0], ((object[])scopeError.Context)[1]);
		}

		[Theory]
		[InlineData("None", "LEX001")]
		[InlineData("Programmatic", "LEX070 LEX076")]
		[InlineData("Dataflow", "LEX060 LEX061")]
		public void ValidateChecksEachKindOfLexer(string lexerKind, string codes) {
			LanguageProject project = CreateProject();
			// Each case swaps in another kind of lexer and expects exactly the listed codes, in
			// order. These are one code with no lexer, two for a programmatic lexer with a
			// duplicate token key, and two for an empty dataflow lexer.
			switch (lexerKind) {
				case "None":
					project.Lexer = null;
					break;
				case "Programmatic":
					ProgrammaticLexer programmaticLexer = new ProgrammaticLexer();
					programmaticLexer.TokenDeclarations.Add(new ProgrammaticTokenDeclaration() { Key = "Number" });
					programmaticLexer.TokenDeclarations.Add(new ProgrammaticTokenDeclaration() { Key = "Number" });
					project.Lexer = programmaticLexer;
					break;
				case "Dataflow":
					project.Lexer = new DataflowLexer();
					break;
			}

			project.Validate();
			Assert.Equal(codes.Split(' '), project.ValidationErrors.Select(e => e.Code));
		}

		[Fact]
		public void GeneratedCodeCompilesAndClassifiesTheExampleText() {
			LanguageProject project = CreateProject();
			// One declaration per kind of generated type, all from the same project, including its
			// one AST node.
			CodeTypeDeclaration[] declarations = new[] {
				LanguageGenerator.CreateSyntaxLanguageClassDeclaration(project),
				LanguageGenerator.CreateDynamicLexerClassDeclaration(project),
				LanguageGenerator.CreateClassificationTypeProviderInterfaceDeclaration(project),
				LanguageGenerator.CreateClassificationTypeProviderClassDeclaration(project),
				LanguageGenerator.CreateLexicalStateIdClassDeclaration(project),
				LanguageGenerator.CreateTokenIdClassDeclaration(project),
				LanguageGenerator.CreateTokenTaggerClassDeclaration(project),
				LanguageGenerator.CreateTokenTaggerProviderClassDeclaration(project),
				LanguageGenerator.CreateExampleTextProviderClassDeclaration(project),
				LanguageGenerator.CreateAstNodeIdClassDeclaration(project),
				LanguageGenerator.CreateAstVisitorBaseClassDeclaration(project),
				LanguageGenerator.CreateAstNodeDeclaration(project, project.AstNodes[0]),
			};

			// Compiled against the suite's libraries, as an app would
			CSharpCompilation compilation = CSharpCompilation.Create("Calc",
				declarations.Select(d => CSharpSyntaxTree.ParseText(LanguageGenerator.GenerateCodeForTypeDeclarations(project, new CSharpCodeProvider(), d))),
				((string)AppContext.GetData("TRUSTED_PLATFORM_ASSEMBLIES")).Split(Path.PathSeparator).Select(path => MetadataReference.CreateFromFile(path)),
				new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary));
			Assembly assembly;
			using (MemoryStream stream = new MemoryStream()) {
				EmitResult result = compilation.Emit(stream);
				// Any compile errors are joined into the failure message, so a broken generator
				// shows what went wrong.
				Assert.True(result.Success, String.Join(Environment.NewLine, result.Diagnostics.Where(d => d.Severity == DiagnosticSeverity.Error)));
				// The assembly is loaded from the emitted bytes without writing a file.
				assembly = Assembly.Load(stream.ToArray());
			}

			// The classification types are registered beforehand, so that the provider creates no brushes (which cannot be created here)
			HighlightingStyleRegistry registry = new HighlightingStyleRegistry();
			foreach (ClassificationType classificationType in project.ClassificationTypes)
				registry.Register(new QuaneniaSoftware.Text.Implementation.ClassificationType(classificationType.Key), new QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.Implementation.HighlightingStyle());
			// The generated provider takes the registry in its constructor, and the lexer and
			// tagger built next each take the provider.
			object classificationTypeProvider = Activator.CreateInstance(assembly.GetType("Sample.Calc.CalcClassificationTypeProvider"), registry);
			SyntaxLanguage language = new SyntaxLanguage("Calc");
			language.RegisterLexer((QuaneniaSoftware.Text.Lexing.ILexer)Activator.CreateInstance(assembly.GetType("Sample.Calc.CalcLexer"), classificationTypeProvider));
			CodeDocument document = new CodeDocument();
			document.Language = language;
			// The example text is read from the generated provider, which checks that the
			// project's text was carried into the code.
			document.SetText(((IExampleTextProvider)Activator.CreateInstance(assembly.GetType("Sample.Calc.CalcExampleTextProvider"))).ExampleText);
			TokenTagger tagger = (TokenTagger)Activator.CreateInstance(assembly.GetType("Sample.Calc.CalcTokenTagger"), document, classificationTypeProvider);

			ITextSnapshotReader reader = document.CurrentSnapshot.GetReader(0);
			List<string> tokens = new List<string>();
			// Every token is listed, whitespace included, as its key, its text and, when the
			// tagger gives one, its classification key.
			for (IToken token = reader.ReadToken(); token != null; token = reader.ReadToken()) {
				IClassificationType classificationType = tagger.ClassifyToken(token);
				tokens.Add(token.Key + ":" + document.CurrentSnapshot.GetSubstring(token.TextRange) + ((classificationType != null) ? ":" + classificationType.Key : String.Empty));
			}

			// Only Let and the three comment tokens are classified: the Let group names Keyword,
			// and the comment state's default names Comment. The CRLF of the example text shows as
			// a single "\n" whitespace token.
			Assert.Equal(new[] {
				"Let:let:Keyword", "Whitespace: ", "Text:x", "Whitespace: ", "Text:=", "Whitespace: ", "Number:42", "Whitespace: ",
				"CommentStart:/*:Comment", "CommentText: answer :Comment", "CommentEnd:*/:Comment", "Whitespace:\n", "Let:LET:Keyword", "Whitespace: ", "Text:y" }, tokens);
		}

		[Fact]
		public void LanguageDefinitionLexesTheExampleText() {
			LanguageProject project = CreateProject();
			// Saving with true gives a language definition, which leaves the AST nodes out.
			string langdef = new LanguageProjectSerializer().SaveToString(project, true);
			Assert.DoesNotContain("AstNodes", langdef);

			ISyntaxLanguage language;
			// The definition is loaded from a UTF-8 stream, as it would be from a file.
			using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(langdef)))
				language = new SyntaxLanguageDefinitionSerializer().LoadFromStream(stream);
			Assert.Equal("Calc", language.Key);
			// The loaded language provides the project's example text as a service.
			Assert.Equal(project.ExampleText, language.GetService<IExampleTextProvider>().ExampleText);

			CodeDocument document = new CodeDocument();
			document.Language = language;
			document.SetText(language.GetService<IExampleTextProvider>().ExampleText);
			ITextSnapshotReader reader = document.CurrentSnapshot.GetReader(0);
			List<string> tokens = new List<string>();
			for (IToken token = reader.ReadToken(); token != null; token = reader.ReadToken())
				tokens.Add(token.Key + ":" + document.CurrentSnapshot.GetSubstring(token.TextRange));

			// This is the same sequence the generated lexer gives, without classifications, so the
			// definition and the generated code lex the text alike.
			Assert.Equal(new[] {
				"Let:let", "Whitespace: ", "Text:x", "Whitespace: ", "Text:=", "Whitespace: ", "Number:42", "Whitespace: ",
				"CommentStart:/*", "CommentText: answer ", "CommentEnd:*/", "Whitespace:\n", "Let:LET", "Whitespace: ", "Text:y" }, tokens);
		}

	}

}
