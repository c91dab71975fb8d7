/*
 * Builds the JSON language by registering, in its constructor, the lexer, token tagger, example
 * text, parser, parse-error tagger, outliner, quick info providers, indent provider, code block
 * finder, structure matcher, delimiter highlighting and delimiter auto-completion. The outliner
 * reads the IJsonParseData that the registered parser leaves on the document, so outlining depends
 * on the parser. The license check runs only while the shared static field has no value, so later
 * instances reuse the stored result. Each view attached later is then told that result.
 */
using QuaneniaSoftware.Products.SyntaxEditor.Addons.JavaScript;
using QuaneniaSoftware.Products;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Analysis;
using QuaneniaSoftware.Text.Analysis.Implementation;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.JavaScript.Implementation;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
using QuaneniaSoftware.Text.Tagging.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation {
  /// <summary>
  /// Represents an <see cref="ISyntaxLanguage"/> for JSON.
  /// </summary>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
  public class JsonSyntaxLanguage : SyntaxLanguage, ITextViewLifecycleEventSink {

    /// <summary>
    /// Shared by all instances. It stays null until a constructor stores a validation result.
    /// </summary>
    internal static AssemblyLicenseType? licenseType;

    /// <summary>
    /// Initializes a new instance of the class.
    /// </summary>
    public JsonSyntaxLanguage() : base("JSON") {
      // Validate the license
      if (!licenseType.HasValue)
        licenseType = QuaneniaLicenseValidator.ValidateLicense(QuaneniaSoftware.Products.SyntaxEditor.Addons.JavaScript.AssemblyInfo.Instance, this.GetType());

      // Classification types

      JavaScriptClassificationTypeProvider classificationTypeProvider = new JavaScriptClassificationTypeProvider();
      // The same provider instance goes to the token tagger provider below, so its classification
      // types are registered before that provider gets it.
      classificationTypeProvider.RegisterAll();

      // Lexer

      this.RegisterLexer(new JsonLexer());

      // Tagger provider

      this.RegisterService(new JavaScriptTokenTaggerProvider(classificationTypeProvider));

      // Example text

      this.RegisterService<IExampleTextProvider>(new JsonExampleTextProvider());

      // Parser

      var grammar = new JsonGrammar();
      // The grammar is created here and used only by this parser.
      this.RegisterParser(new JsonParser(grammar));

      this.RegisterService(new CodeDocumentTaggerProvider<ParseErrorTagger>(typeof(ParseErrorTagger)));

      // Outlining and folding

      this.RegisterOutliner(new JsonOutliner());
      // Gives quick info for regions collapsed by the outliner registered just above.
      this.RegisterService(new QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation.CollapsedRegionQuickInfoProvider());
      this.RegisterService(new QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.SquiggleTagQuickInfoProvider());

      // Smart indenting

      this.RegisterIndentProvider(new JsonIndentProvider());

      // Navigation and highlighting

      this.RegisterCodeBlockFinder(new JavaScriptCodeBlockFinder());
      // Uses the same curly and square brace token ids as JsonIndentProvider, and adds
      // parentheses, which the indent provider skips over as paired content.
      this.RegisterStructureMatcher(new QuaneniaSoftware.Text.Analysis.Implementation.StructureMatcher() {
        CloseCurlyBraceTokenId = JavaScriptTokenId.CloseCurlyBrace, 
        CloseParenthesisTokenId = JavaScriptTokenId.CloseParenthesis, 
        CloseSquareBraceTokenId = JavaScriptTokenId.CloseSquareBrace, 
        OpenCurlyBraceTokenId = JavaScriptTokenId.OpenCurlyBrace, 
        OpenParenthesisTokenId = JavaScriptTokenId.OpenParenthesis, 
        OpenSquareBraceTokenId = JavaScriptTokenId.OpenSquareBrace
      });
      // Delimiter highlighting is provided per text view rather than per document.
      this.RegisterService(new TextViewTaggerProvider<DelimiterHighlightTagger>(typeof(DelimiterHighlightTagger)));

      // Auto-completion

      this.RegisterDelimiterAutoCompleter(new DelimiterAutoCompleter() {
        CanCompleteSingleQuotes = true, 
        OpenCurlyBraceTokenId = JavaScriptTokenId.OpenCurlyBrace, 
        OpenDoubleQuoteTokenId = JavaScriptTokenId.LiteralDoubleQuoteString, 
        OpenParenthesisTokenId = JavaScriptTokenId.OpenParenthesis, 
        OpenSingleQuoteTokenId = JavaScriptTokenId.LiteralSingleQuoteString, 
        OpenSquareBraceTokenId = JavaScriptTokenId.OpenSquareBrace
      });
    }

    /// <summary>
    /// Whenever a license result was stored, it is passed to the attached view if that view is an
    /// EditorView. Other view types get nothing.
    /// </summary>
    void ITextViewLifecycleEventSink.NotifyViewAttached(ITextView view) {
      // Notify for unlicensed product
      if (licenseType.HasValue) {
        var editorView = view as EditorView;
        if (editorView != null)
          editorView.NotifyUnlicensedAddon(licenseType.Value);
      }
    }

    /// <summary>
    /// Nothing is set up per view, so detaching needs no cleanup.
    /// </summary>
    void ITextViewLifecycleEventSink.NotifyViewDetached(ITextView view) {
    }
  }
}
