/*
 * Defines the JavaScript syntax language by registering, in its constructor, the lexer,
 * classification and token tagging, parser, outliner and a set of editing and IntelliPrompt
 * services. License validation runs once per process: its result lands in a static field shared by
 * every instance. That result is reported to each attached view that is an EditorView.
 */
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Products;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Analysis;
using QuaneniaSoftware.Text.Analysis.Implementation;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
using QuaneniaSoftware.Text.Tagging.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives;
namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation
{
  [SuppressMessage("Microsoft.Design","CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
public class JavaScriptSyntaxLanguage:SyntaxLanguage,ITextViewLifecycleEventSink
  {
    /// <summary>
    /// Null until the first instance is constructed, after which it keeps that first validation
    /// result for all later instances.
    /// </summary>
    internal static AssemblyLicenseType? licenseType;

    public JavaScriptSyntaxLanguage():base("JavaScript")
    {
      // Validation runs only while the field is still null, so later constructions reuse the
      // stored result.
      if(licenseType==null)
        licenseType=new AssemblyLicenseType?(QuaneniaLicenseValidator.ValidateLicense(QuaneniaSoftware.Products.SyntaxEditor.Addons.JavaScript.AssemblyInfo.Instance,base.GetType()));
      // One classification provider is registered and then handed to the token tagger provider, so
      // the tagger sees the same registered classification types.
      JavaScriptClassificationTypeProvider javaScriptClassificationTypeProvider=new JavaScriptClassificationTypeProvider();
      javaScriptClassificationTypeProvider.RegisterAll();
      this.RegisterLexer(new JavaScriptLexer());
      base.RegisterService<JavaScriptTokenTaggerProvider>(new JavaScriptTokenTaggerProvider(javaScriptClassificationTypeProvider));
      // Line commenting prefixes lines with "//", JavaScript's single-line comment marker.
      base.RegisterService<ILineCommenter>(new LineBasedLineCommenter
      {
        StartDelimiter="//"
      });
      base.RegisterService<IExampleTextProvider>(new JavaScriptExampleTextProvider());
      // The grammar is built here and handed straight to the parser; the parse-error tagger
      // registered next is a per-document tagger provider.
      JavaScriptGrammar grammar=new JavaScriptGrammar();
      this.RegisterParser(new JavaScriptParser(grammar));
      base.RegisterService<CodeDocumentTaggerProvider<ParseErrorTagger>>(new CodeDocumentTaggerProvider<ParseErrorTagger>(typeof(ParseErrorTagger)));
      this.RegisterOutliner(new JavaScriptOutliner());
      base.RegisterService<CollapsedRegionQuickInfoProvider>(new CollapsedRegionQuickInfoProvider());
      base.RegisterService<JavaScriptCompletionProvider>(new JavaScriptCompletionProvider());
      base.RegisterService<SquiggleTagQuickInfoProvider>(new SquiggleTagQuickInfoProvider());
      this.RegisterIndentProvider(new JavaScriptIndentProvider());
      this.RegisterTextFormatter(new JavaScriptTextFormatter());
      this.RegisterCodeBlockFinder(new JavaScriptCodeBlockFinder());
      // Brace matching is keyed on JavaScript token IDs for curly braces, parentheses and square
      // brackets, open and close alike.
      this.RegisterStructureMatcher(new StructureMatcher
      {
        CloseCurlyBraceTokenId=new int?(JavaScriptTokenId.CloseCurlyBrace),
        CloseParenthesisTokenId=new int?(JavaScriptTokenId.CloseParenthesis),
        CloseSquareBraceTokenId=new int?(JavaScriptTokenId.CloseSquareBrace),
        OpenCurlyBraceTokenId=new int?(JavaScriptTokenId.OpenCurlyBrace),
        OpenParenthesisTokenId=new int?(JavaScriptTokenId.OpenParenthesis),
        OpenSquareBraceTokenId=new int?(JavaScriptTokenId.OpenSquareBrace)
      });
      base.RegisterService<TextViewTaggerProvider<DelimiterHighlightTagger>>(new TextViewTaggerProvider<DelimiterHighlightTagger>(typeof(DelimiterHighlightTagger)));
      // Auto-closing covers curly braces, parentheses, square brackets and both quote kinds, with
      // quotes identified by their string-literal token IDs and single quotes explicitly enabled.
      this.RegisterDelimiterAutoCompleter(new DelimiterAutoCompleter
      {
        CanCompleteSingleQuotes=true,
        OpenCurlyBraceTokenId=new int?(JavaScriptTokenId.OpenCurlyBrace),
        OpenDoubleQuoteTokenId=new int?(JavaScriptTokenId.LiteralDoubleQuoteString),
        OpenParenthesisTokenId=new int?(JavaScriptTokenId.OpenParenthesis),
        OpenSingleQuoteTokenId=new int?(JavaScriptTokenId.LiteralSingleQuoteString),
        OpenSquareBraceTokenId=new int?(JavaScriptTokenId.OpenSquareBrace)
      });
    }

    void ITextViewLifecycleEventSink.NotifyViewAttached(ITextView view)
    {
      // The field is set by the constructor, so it is non-null once any instance exists; views
      // that are not EditorView instances are not notified.
      if(licenseType!=null)
      {
        EditorView editorView=view as EditorView;
        if(editorView!=null)
        {
          editorView.NotifyUnlicensedAddon(licenseType.Value);
        }
      }
    }

    /// <summary>
    /// Detaching a view needs no cleanup, so this is deliberately empty.
    /// </summary>
    void ITextViewLifecycleEventSink.NotifyViewDetached(ITextView view)
    {
    }
  }
}
