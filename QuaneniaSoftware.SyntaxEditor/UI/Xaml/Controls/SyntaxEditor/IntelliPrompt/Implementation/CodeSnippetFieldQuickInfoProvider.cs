using System;
using System.Collections;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Utility;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
  /// <summary>
  /// Pops up with a tooltip when the mouse cursor hovers over a <see cref="CodeSnippetFieldTag"/>.
  /// </summary>
  public class CodeSnippetFieldQuickInfoProvider : QuickInfoProviderBase
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="CodeSnippetFieldQuickInfoProvider"/> class.
    /// </summary>
    public CodeSnippetFieldQuickInfoProvider()
      : base("CodeSnippetField")
    {
    }

    /// <summary>
    /// Gets the <see cref="Type"/> instances that represent allowable context object types.
    /// </summary>
    /// <value>A collection of <see cref="Type"/> instances.</value>
    protected override IEnumerable<Type> ContextTypes
    {
      // CodeSnippetFieldTagContext is the only type listed, so CloseSession acts only on sessions
      // carrying that context type.
      get { return new Type[] { typeof(CodeSnippetFieldTagContext) }; }
    }

    /// <summary>
    /// Calculates the context for the session, allowing the provider to create application-specific state information to cache in the session as a consistent context object.
    /// </summary>
    /// <param name="view">The <see cref="IEditorView"/> for which the session is associated.</param>
    /// <param name="offset">The character offset where the session is to be started.</param>
    /// <returns>An object that represents the context, or <c>null</c> if a session shouldn't be activated at the position.</returns>
    public override object GetContext(IEditorView view, int offset)
    {
      if (view != null)
      {
        // The aggregator is disposed after the scan. The returned context keeps only the tag
        // range.
        using (var tagAggregator = view.CreateTagAggregator<CodeSnippetFieldTag>())
        {
          // Tags are queried with a zero-length range at the offset, and the first field with a
          // non-empty tooltip that passes the check below wins.
          foreach (var tagRange in tagAggregator.GetTags(new TextSnapshotRange(view.CurrentSnapshot, offset)))
          {
            if ((tagRange != null) && (tagRange.Tag != null) && (tagRange.Tag.Declaration != null) && (!string.IsNullOrEmpty(tagRange.Tag.Declaration.ToolTip)))
            {
              // Besides ranges containing the offset, a zero-length field at the end of the
              // document is accepted. With a snapshot length of 120, an empty field at 120
              // matches.
              if (((tagRange.SnapshotRange.Contains(offset)) ||
                (tagRange.SnapshotRange.IsZeroLength && (tagRange.SnapshotRange.StartOffset == tagRange.SnapshotRange.Snapshot.Length))))
              return new CodeSnippetFieldTagContext() { TagRange = tagRange };
            }
          }
        }
      }

      return null;
    }

    /// <summary>
    /// When overridden by a derived class, activates a <see cref="IQuickInfoSession"/> at the specified offset, replacing an existing session if necessary.
    /// </summary>
    /// <param name="view">The <see cref="IEditorView"/> for which the session is associated.</param>
    /// <param name="context">An object representing the unique context, or the <c>null</c> if the session is opened from <see cref="IEditorView.RequestSession"/>.</param>
    /// <returns><c>true</c> if the provider will handle the request and the session will open; otherwise, <c>false</c>.</returns>
    protected override bool RequestSession(IEditorView view, object context)
    {
      if (view != null)
      {
        var quickInfoSession = new QuickInfoSession();
        // The context is assigned even when the session ends up not opening and false is returned.
        quickInfoSession.Context = context;
        
        var tagContext = context as CodeSnippetFieldTagContext;
        if (tagContext != null)
        {
          quickInfoSession.Content = tagContext.TagRange.Tag.Declaration.ToolTip;
          if (quickInfoSession.Content != null)
          {
            // The stored range can belong to an older snapshot, so it is translated to the current
            // one before the session opens.
            quickInfoSession.Open(view, tagContext.TagRange.SnapshotRange.TranslateTo(view.CurrentSnapshot));
            return true;
          }
        }
      }

      return false;
    }
      
    /// <summary>
    /// Stores context information.
    /// </summary>
    private class CodeSnippetFieldTagContext
    {
      /// <summary>
      /// Returns a value indicating whether this instance is equal to a specified object.
      /// </summary>
      /// <param name="obj">An object to compare with this instance.</param>
      /// <returns><c>true</c> if obj is an instance of this object type and equals the value of this instance; otherwise, <c>false</c>.</returns>
      public override bool Equals(object obj)
      {
        var thatTagContext = obj as CodeSnippetFieldTagContext;
        if (thatTagContext == null)
          return false;
          
        // Equality rests on TagRange alone, so hovering over the same field counts as the same
        // open session.
        return (thatTagContext.TagRange.Equals(this.TagRange));
      }
  
      /// <summary>
      /// Gets the hash code for this instance.
      /// </summary>
      /// <returns>A 32-bit signed integer hash code.</returns>
      public override int GetHashCode()
      {
        // Matches Equals by hashing only TagRange.
        return TagRange.GetHashCode();
      }
      
      /// <summary>
      /// Gets or sets the tag range.
      /// </summary>
      /// <value>The <see cref="CodeSnippetFieldTag"/> and its <see cref="TextSnapshotRange"/>.</value>
      public TagSnapshotRange<CodeSnippetFieldTag> TagRange
      {
        get;
        set;
      }
    }
  }
}
