/*
 * IndicatorManager runs indicator operations against one editor document, each generic over a
 * collection tagger type and its tag type. Every operation first finds the tagger through
 * GetTagger, which looks in the document's properties under the tagger's type. Only Add and Toggle
 * may create a missing tagger, by registering a CodeDocumentTaggerProvider on the document's
 * language. The lookup, clear, find and remove operations never create one, so before any
 * indicator is added they return null, false, zero or an empty sequence. The Bookmarks,
 * Breakpoints and CurrentStatement managers are built lazily on first access and receive this
 * manager.
 */
using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Tagging.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Indicators.Implementation
{
  internal class IndicatorManager : IIndicatorManager
  {
    /// <summary>
    /// Stays null until the Bookmarks getter first runs; the same holds for the two fields below.
    /// </summary>
    private IBookmarkIndicatorManager bookmarks;
    private IBreakpointIndicatorManager breakpoints;
    private ICurrentStatementIndicatorManager currentStatement;
    private IEditorDocument document;

    public IndicatorManager(IEditorDocument document)
    {
      // Every operation reads this document, so a null value is rejected here rather than failing
      // later.
      if (document == null) throw new ArgumentNullException("document");
      this.document = document;
    }

    /// <summary>
    /// With ensureCreated false, or when the document has no language, a tagger missing from the
    /// properties gives null.
    /// </summary>
    private TTagger GetTagger<TTagger, TTag>(bool ensureCreated) 
      where TTagger : class, ICollectionTagger<TTag> 
      where TTag : IIndicatorTag
    {
      var result = default(TTagger);
      if (!document.Properties.TryGetValue(typeof(TTagger), out result))
      {
        if ((ensureCreated) && (document.Language != null))
        {
          // The provider is registered as a language service before it is asked for a tagger for
          // this document. The "as" cast yields null if the returned tagger is not a TTagger.
          var taggerProvider = new CodeDocumentTaggerProvider<TTagger>(typeof(TTagger));
          document.Language.RegisterService(taggerProvider);
          
          result = taggerProvider.GetTagger<TTag>(document) as TTagger;
        }
      }
      return result;
    }

    public TagVersionRange<TTag> Add<TTagger, TTag>(ITextSnapshotLine snapshotLine, TTag tag)
      where TTagger : class, ICollectionTagger<TTag> 
      where TTag : IIndicatorTag
    {
      // Passing true lets the first Add create the tagger, so adding works on a document that has
      // no indicators yet.
      var tagger = GetTagger<TTagger, TTag>(true);
      if (tagger != null)
        return tagger.Add(snapshotLine, tag);

      return null;
    }

    public TagVersionRange<TTag> Add<TTagger, TTag>(TextSnapshotRange snapshotRange, TTag tag)
      where TTagger : class, ICollectionTagger<TTag>
      where TTag : IIndicatorTag
    {
      var tagger = GetTagger<TTagger, TTag>(true);
      if (tagger != null)
        return tagger.Add(snapshotRange, tag);

      return null;
    }

    public IBookmarkIndicatorManager Bookmarks
    {
      get
      {
        if (bookmarks == null)
          bookmarks = new BookmarkIndicatorManager(this);

        return bookmarks;
      }
    }

    public IBreakpointIndicatorManager Breakpoints
    {
      get
      {
        if (breakpoints == null)
          breakpoints = new BreakpointIndicatorManager(this);

        return breakpoints;
      }
    }

    public void Clear<TTagger, TTag>()
      where TTagger : class, ICollectionTagger<TTag>
      where TTag : IIndicatorTag
    {
      // Passing false means clearing a document that never had this tagger does nothing.
      var tagger = GetTagger<TTagger, TTag>(false);
      if (tagger != null)
        tagger.Clear();
    }

    public ICurrentStatementIndicatorManager CurrentStatement
    {
      get
      {
        if (currentStatement == null)
          currentStatement = new CurrentStatementIndicatorManager(this);

        return currentStatement;
      }
    }
    
    public IEditorDocument Document
    {
      get
      {
        return document;
      }
    }

    public TagVersionRange<TTag> FindNext<TTagger, TTag>(ITextSnapshotLine snapshotLine, ITagSearchOptions<TTag> options)
      where TTagger : class, ICollectionTagger<TTag>
      where TTag : IIndicatorTag
    {
      var tagger = GetTagger<TTagger, TTag>(false);
      if (tagger != null)
        return tagger.FindNext(snapshotLine, options);

      return null;
    }

    public TagVersionRange<TTag> FindNext<TTagger, TTag>(TextSnapshotOffset snapshotOffset, ITagSearchOptions<TTag> options)
      where TTagger : class, ICollectionTagger<TTag>
      where TTag : IIndicatorTag
    {
      var tagger = GetTagger<TTagger, TTag>(false);
      if (tagger != null)
        return tagger.FindNext(snapshotOffset, options);

      return null;
    }

    public TagVersionRange<TTag> GetInstance<TTagger, TTag>(TTag tag)
      where TTagger : class, ICollectionTagger<TTag>
      where TTag : IIndicatorTag
    {
      var tagger = GetTagger<TTagger, TTag>(false);
      if (tagger != null)
        return tagger[tag];

      return null;
    }

    public IEnumerable<TagVersionRange<TTag>> GetInstances<TTagger, TTag>()
      where TTagger : class, ICollectionTagger<TTag>
      where TTag : IIndicatorTag
    {
      // Because this is an iterator, the tagger lookup runs when enumeration starts, not when the
      // method is called.
      var tagger = this.GetTagger<TTagger, TTag>(false);
      if (tagger != null)
        foreach (var tag in tagger)
          yield return tag;
    }

    public IEnumerable<TagVersionRange<TTag>> GetInstances<TTagger, TTag>(ITextSnapshotLine snapshotLine)
      where TTagger : class, ICollectionTagger<TTag>
      where TTag : IIndicatorTag
    {
      if (snapshotLine == null) throw new ArgumentNullException("snapshotLine");
      // This overload is not an iterator, so a null line throws at the call. The deleted-range
      // check in the overload below waits until enumeration begins.
      return GetInstances<TTagger, TTag>(snapshotLine.SnapshotRange);
    }

    public IEnumerable<TagVersionRange<TTag>> GetInstances<TTagger, TTag>(TextSnapshotRange snapshotRange)
      where TTagger : class, ICollectionTagger<TTag>
      where TTag : IIndicatorTag
    {
      if (snapshotRange.IsDeleted) throw new ArgumentNullException("snapshotRange");

      foreach (var tag in GetInstances<TTagger, TTag>())
      {
        // Each stored version range is moved to the query's snapshot so both ranges are compared
        // in the same text version.
        var translatedRange = tag.VersionRange.Translate(snapshotRange.Snapshot);
        // Three cases count as a match. A zero-length query such as a caret at offset 10 matches a
        // tag spanning 5 to 15. A zero-length tag at offset 10 matches a query spanning 0 to 20.
        // Otherwise the two ranges must overlap, as for tag 5 to 15 and query 12 to 20.
        if (((snapshotRange.IsZeroLength) && (translatedRange.Contains(snapshotRange))) ||
            ((translatedRange.IsZeroLength) && (snapshotRange.Contains(translatedRange))) ||
            (snapshotRange.OverlapsWith(translatedRange)))
          yield return tag;
      }
    }

    public bool Remove<TTagger, TTag>(TTag tag)
      where TTagger : class, ICollectionTagger<TTag>
      where TTag : IIndicatorTag
    {
      var tagger = GetTagger<TTagger, TTag>(false);
      if (tagger != null)
        return tagger.Remove(tag);

      return false;
    }

    public int RemoveAll<TTagger, TTag>(Predicate<TagVersionRange<TTag>> match)
      where TTagger : class, ICollectionTagger<TTag>
      where TTag : IIndicatorTag
    {
      // Without a tagger nothing can match, so zero removals is reported and match is never
      // called.
      var tagger = GetTagger<TTagger, TTag>(false);
      if (tagger != null)
        return tagger.RemoveAll(match);

      return 0;
    }

    public TagVersionRange<TTag> Toggle<TTagger, TTag>(ITextSnapshotLine snapshotLine, TTag tag)
      where TTagger : class, ICollectionTagger<TTag> 
      where TTag : IIndicatorTag
    {
      // Like Add, Toggle may create the tagger, since toggling on an empty document has to add the
      // tag.
      var tagger = GetTagger<TTagger, TTag>(true);
      if (tagger != null)
        return tagger.Toggle(snapshotLine, tag);

      return null;
    }

    public TagVersionRange<TTag> Toggle<TTagger, TTag>(TextSnapshotRange snapshotRange, TTag tag)
      where TTagger : class, ICollectionTagger<TTag> 
      where TTag : IIndicatorTag
    {
      var tagger = GetTagger<TTagger, TTag>(true);
      if (tagger != null)
        return tagger.Toggle(snapshotRange, tag);

      return null;
    }
  }
}
