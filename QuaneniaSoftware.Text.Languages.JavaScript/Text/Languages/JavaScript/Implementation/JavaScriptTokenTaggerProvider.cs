namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation
{
  using QuaneniaSoftware.Text.Tagging;
  using QuaneniaSoftware.Text.Tagging.Implementation;
  using QuaneniaSoftware.Text.Utility;
  using System;
  using System.CodeDom.Compiler;

  /// <summary>
  /// Represents a tagger provider that identifies JavaScript tokens.
  /// </summary>
  [GeneratedCode("LanguageDesigner", "13.1.581.0")]
  public class JavaScriptTokenTaggerProvider : TaggerProviderBase<JavaScriptTokenTagger>, ICodeDocumentTaggerProvider
  {
    /// <summary>
    /// Represents a <see cref="JavaScriptTokenTagger"/> factory class.
    /// </summary>
    public class TaggerFactory
    {
      private ICodeDocument documentValue = null;
      private JavaScriptTokenTaggerProvider providerValue = null;
      
      /// <summary>
      /// Initializes a new instance of the <see cref="TaggerFactory"/> class.
      /// </summary>
      /// <param name="provider">The tagger provider.</param>
      /// <param name="document">The document.</param>
      internal TaggerFactory(JavaScriptTokenTaggerProvider provider, ICodeDocument document)
        : base()
      {
        this.providerValue = provider;
        this.documentValue = document;
      }
      
      /// <summary>
      /// Creates a tagger.
      /// </summary>
      /// <returns>The tagger.</returns>
      public JavaScriptTokenTagger CreateTagger()
      {
        return new JavaScriptTokenTagger(this.documentValue, this.providerValue.classificationTypeProviderValue);
      }
    }
    
    private IJavaScriptClassificationTypeProvider classificationTypeProviderValue = null;
    
    /// <summary>
    /// Initializes a new instance of the <see cref="JavaScriptTokenTaggerProvider"/> class.
    /// </summary>
    /// <param name="classificationTypeProvider">The classification type provider.</param>
    public JavaScriptTokenTaggerProvider(IJavaScriptClassificationTypeProvider classificationTypeProvider)
      : base()
    {
      if (classificationTypeProvider == null)
        throw new ArgumentNullException("classificationTypeProvider");
        
      classificationTypeProviderValue = classificationTypeProvider;
    }
    
    /// <summary>
    /// Gets a tagger.
    /// </summary>
    /// <typeparam name="T">The type of tag.</typeparam>
    /// <param name="document">The document that owns the tagger.</param>
    /// <returns>The tagger.</returns>
    public ITagger<T> GetTagger<T>(QuaneniaSoftware.Text.ICodeDocument document) where T : ITag
    {
      if (typeof(ITagger<T>).IsAssignableFrom(typeof(JavaScriptTokenTagger)))
      {
        var factory = new TaggerFactory(this, document);
        return (ITagger<T>)document.Properties.GetOrCreateSingleton<JavaScriptTokenTagger>(typeof(ITagger<ITokenTag>), new PropertyDictionary.Creator<JavaScriptTokenTagger>(factory.CreateTagger));
      }
      return null;
    }
  }
}
