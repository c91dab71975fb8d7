/*
 * Each test builds a CodeDocument in C# through CSharpTestLanguage or in VB through one shared
 * VBSyntaxLanguage, runs a single service over its current snapshot, and compares the outcome with
 * an exact expected string, range, key set or HTML snippet. Formatters and the case corrector
 * change the document in place, so results are read from the current snapshot after the call. The
 * xUnit Collection attribute places the class in the named collection, whose test classes do not
 * run in parallel with one another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Tests.CSharp;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.CSharp.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Languages.VB.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.DotNetAddon {

	/// <summary>
	/// The .NET add-on's UI-free editor services over the C# and VB languages: formatters, code-block finders, the VB case
	/// corrector and the documentation comment completion items.
	/// </summary>
	[Collection("AmbientParseRequestDispatcher")]
	public class DotNetAddonServiceTests {

		/// <summary>
		/// Lazy builds the language once, on first use, and shares it across VB tests; SetStrings
		/// runs before the constructor.
		/// </summary>
		private static readonly Lazy<VBSyntaxLanguage> vbLanguage = new Lazy<VBSyntaxLanguage>(delegate {
			LLParser.LLParserTests.SetStrings();
			return new VBSyntaxLanguage();
		});

		private static CodeDocument CreateVBDocument(string text) {
			CodeDocument document = new CodeDocument();
			document.Language = vbLanguage.Value;
			document.SetText(text);
			return document;
		}

		private static string Format(CodeDocument document, ITextFormatter formatter) {
			// Four spaces per indent level, which is what the expected strings are written with.
			document.TabSize = 4;
			document.AutoConvertTabsToSpaces = true;
			// Formats the whole snapshot; the expected outputs show a trailing newline that the
			// inputs lack.
			formatter.Format(document.CurrentSnapshot.SnapshotRange);
			return document.CurrentSnapshot.Text;
		}

		[Fact]
		public void CSharpFormatterSpacesTokensAndIndentsBlocks() {
			CodeDocument document = CSharpTestLanguage.CreateDocument("class A{\nvoid M(int a,int b){\nif(a==b){\nint x=a+b;\n}\n}\n}");
			// For example "if(a==b){" becomes "if (a == b) {" at two indent levels, eight spaces.
			Assert.Equal("class A {\n    void M(int a, int b) {\n        if (a == b) {\n            int x = a + b;\n        }\n    }\n}\n", Format(document, new CSharpTextFormatter()));
		}

		[Fact]
		public void CSharpFormatterKeepsBareStatementKeywordsAndBaseNextToTheirPunctuation() {
			CodeDocument document = CSharpTestLanguage.CreateDocument("class A : B {\nvoid M() {\nwhile (true) {\ncontinue;\n}\ntry {\nbase.M();\n} catch {\nthrow;\n}\nreturn;\n}\n}");
			// Bare continue, throw and return stay against their ";", and base stays against its
			// ".", with no inserted space.
			Assert.Equal("class A : B {\n    void M() {\n        while (true) {\n            continue;\n        }\n        try {\n            base.M();\n        } catch {\n            throw;\n        }\n        return;\n    }\n}\n", Format(document, new CSharpTextFormatter()));
		}

		[Fact]
		public void VBFormatterSpacesTokensAndIndentsBlocks() {
			CodeDocument document = CreateVBDocument("Class A\nDim x As Integer=a+b\nEnd Class");
			// "Integer=a+b" gains spaces around "=" and "+", and the Dim line is indented one
			// level inside the class.
			Assert.Equal("Class A\n    Dim x As Integer = a + b\nEnd Class\n", Format(document, new VBTextFormatter()));
		}

		[Fact]
		public void VBFormatterIndentsTheGetBlockOfAPropertyAfterASub() {
			CodeDocument document = CreateVBDocument("Class A\nSub M()\nEnd Sub\nProperty P As Integer\nGet\nReturn 1\nEnd Get\nEnd Property\nEnd Class");
			// Get sits one level below Property and Return two, even after a preceding Sub block.
			Assert.Equal("Class A\n    Sub M()\n    End Sub\n    Property P As Integer\n        Get\n            Return 1\n        End Get\n    End Property\nEnd Class\n", Format(document, new VBTextFormatter()));
		}

		[Fact]
		public void VBFormatterIndentsTheElseBody() {
			CodeDocument document = CreateVBDocument("Class A\nSub M()\nIf a Then\nx = 1\nElseIf b Then\nx = 3\nElse\nx = 2\nEnd If\nEnd Sub\nEnd Class");
			// ElseIf and Else line up with If, and their bodies sit one level deeper.
			Assert.Equal("Class A\n    Sub M()\n        If a Then\n            x = 1\n        ElseIf b Then\n            x = 3\n        Else\n            x = 2\n        End If\n    End Sub\nEnd Class\n", Format(document, new VBTextFormatter()));
		}

		[Fact]
		public void VBOutlinerFoldsADocumentationComment() {
			CodeDocument document = CreateVBDocument("''' <summary>\n''' Greets.\n''' </summary>\nClass A\nEnd Class");
			// The cast exposes node actions keyed by offset, each value's Key being Start or End.
			RangeOutliningSourceBase source = (RangeOutliningSourceBase)new VBOutliner().GetOutliningSource(document.CurrentSnapshot);
			// From the first ''' to the end of the comment's last line
			Assert.Equal("Start:0 End:40", string.Join(" ", source.GetAllNodeActions().Where(a => a.Key <= 40).Select(a => a.Value.Key + ":" + a.Key)));
		}

		[Fact]
		public void VBNavigableSymbolsNameBuiltInTypesByTheirKeywords() {
			CodeDocument document = CreateVBDocument("Class Store\nSub Find(sku As String)\nEnd Sub\nEnd Class");
			VBNavigableSymbolProvider provider = new VBNavigableSymbolProvider();
			TextSnapshotOffset offset = new TextSnapshotOffset(document.CurrentSnapshot, 0);
			// With no parent symbol the provider returns the types, here only Store.
			INavigableSymbol type = provider.GetSymbols(NavigableRequestContexts.NavigableSymbolSelector, offset, null).Symbols.Single();

			// Passing the type symbol as parent returns its members, here only Find.
			INavigableSymbol member = provider.GetSymbols(NavigableRequestContexts.NavigableSymbolSelector, offset, type).Symbols.Single();
			// Only the end of the snippet, after the markup's " />", is compared, so the signature
			// must read "Find(sku As String)".
			Assert.EndsWith(" /> Find(sku As String)", ((HtmlContentProvider)member.ContentProvider).HtmlSnippet);
		}

		[Fact]
		public void VBCaseCorrectorCorrectsKeywordsOnly() {
			CodeDocument document = CreateVBDocument("dim x as INTEGER = myValue");
			// Over the whole range, dim, as and INTEGER take keyword casing while the identifier
			// myValue is left alone; the call returns true.
			Assert.True(new VBAutoCaseCorrector().CaseCorrect(document.CurrentSnapshot, document.CurrentSnapshot.SnapshotRange.TextRange));
			Assert.Equal("Dim x As Integer = myValue", document.CurrentSnapshot.Text);
		}

		[Fact]
		public void CSharpCodeBlockFinderGrowsTheSelectionToTheEnclosingNode() {
			string text = "class A {\nvoid M() {\nint x = 1;\n}\n}";
			CodeDocument document = CSharpTestLanguage.CreateDocument(text);
			int offset = text.IndexOf("x = 1", StringComparison.Ordinal);
			// A one-character selection on the "x" of the declaration.
			TextSnapshotRange range = new CSharpCodeBlockFinder().FindContaining(new TextSnapshotRange(document.CurrentSnapshot, offset, offset + 1));
			Assert.Contains("x = 1", range.Text);
			// The grown range holds the statement but stops inside the method, since it lacks
			// "void".
			Assert.DoesNotContain("void", range.Text);
		}

		[Fact]
		public void VBCodeBlockFinderGrowsTheSelectionInsideASubToTheStatement() {
			string text = "Class A\nSub M()\nDim x As Integer = 1\nEnd Sub\nEnd Class";
			CodeDocument document = CreateVBDocument(text);
			int offset = text.IndexOf("x As", StringComparison.Ordinal);
			TextSnapshotRange range = new VBCodeBlockFinder().FindContaining(new TextSnapshotRange(document.CurrentSnapshot, offset, offset + 1));
			Assert.Contains("x As", range.Text);
			// Grows to the Dim statement but not out to the Sub block.
			Assert.DoesNotContain("Sub", range.Text);
		}

		[Fact]
		public void DocumentationCommentItemsOfferOneParamTagPerUndocumentedParameter() {
			var parameters = new List<QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.ParameterDeclaration> {
				new QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.ParameterDeclaration() { Name = new QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.SimpleName("a") },
				new QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.ParameterDeclaration() { Name = new QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.SimpleName("b") },
			};
			var data = new DocumentationCommentAutoCompleterBase.AutoCompleteData(null, null, null, parameters);
			var items = new Dictionary<string, ICompletionItem>();
			// The existing comment text already documents summary and parameter a.
			DotNetCompletionProviderBase.AddDocumentationCommentItems(items, data, "<summary></summary><param name=\"a\"></param>", "", true);

			// Keys are "param-" plus the parameter name, so only b, the undocumented parameter,
			// gets a tag.
			Assert.Contains("param-b", items.Keys);
			Assert.DoesNotContain("param-a", items.Keys);
			Assert.DoesNotContain("summary", items.Keys);
			// summary is present in the text and not offered again, while remarks is absent and
			// offered.
			Assert.Contains("remarks", items.Keys);
		}

		[Fact]
		public void CSharpTypeQuickInfoShowsTheTypeAndItsDocumentationSummary() {
			CodeDocument document = CSharpTestLanguage.CreateDocument("namespace N {\n/// <summary>Holds <see cref=\"T:System.String\"/> values.</summary>\nclass Box<T> {}\n}");
			var compilationUnit = (QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.CompilationUnit)((QuaneniaSoftware.Text.Languages.DotNet.IDotNetParseData)document.ParseData).Ast;
			var loader = new QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation.SourceFileLoader(new QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation.AssemblyName("Test"), true);
			// Loads the types straight from the parsed tree without a project assembly; Single
			// requires Box to be the sole type.
			var typeDef = loader.LoadAllTypes(compilationUnit).Single();
			var result = new QuaneniaSoftware.Text.Languages.DotNet.Resolution.Implementation.TypeResolverResult(typeDef, false);

			string html = new QuaneniaSoftware.Text.Languages.CSharp.Implementation.ContentProviders.CSharpTypeContentProvider(null, result, false).GetHtmlSnippet();
			// The keyword is blue, the type name teal, T is escaped as &lt;T&gt;, and the see cref
			// "T:System.String" appears as "System.String" inside the green summary.
			Assert.Equal("<span style=\"color: blue;\">class</span> N.<span style=\"color: #008080;\">Box</span>&lt;T&gt;<br/><span style=\"color: green;\">Holds System.String values.</span>", html);
		}

	}

}
