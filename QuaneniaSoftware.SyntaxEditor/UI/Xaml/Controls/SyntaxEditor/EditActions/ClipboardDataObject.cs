using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
  /// <summary>
  /// Represents a data object that stores meta-data about the content.
  /// </summary>
  internal class ClipboardDataObject
  {
    /// <summary>
    /// Deserialize compares these strings with Uri.AbsoluteUri, so they must keep the exact form
    /// Uri produces for them.
    /// </summary>
    private const string FalseUri = "false:///";
    private const string TrueUri = "true:///";
    
    /// <summary>
    /// Initializes a new instance of the <see cref="ClipboardDataObject"/> class.
    /// </summary>
    /// <param name="isFullLine">A value indicating whether the source selection was a full line.</param>
    /// <param name="isBlock">A value indicating whether the source selection was in block mode.</param>
    public ClipboardDataObject(bool isFullLine, bool isBlock)
    {
      IsFullLine = isFullLine;
      IsBlock = isBlock;
    }

    /// <summary>
    /// Deserializes the specified object into a <see cref="ClipboardDataObject"/> instance.
    /// </summary>
    /// <param name="obj">The object to deserialize.</param>
    /// <returns>The deserialized <see cref="ClipboardDataObject"/> instance.</returns>
    public static ClipboardDataObject Deserialize(object obj)
    {
      // Anything other than a two-element Uri array is not ours and yields null.
      var uris = obj as Uri[];
      // A null entry or any URI other than TrueUri reads as false.
      if ((uris != null) && (uris.Length == 2))
        return new ClipboardDataObject((uris[0] != null) && (uris[0].AbsoluteUri == TrueUri), (uris[1] != null) && (uris[1].AbsoluteUri == TrueUri));

      // A null return means the clipboard content carries no flags.
      return null;
    }


    /// <summary>
    /// Gets or sets a value indicating whether the source selection is in block mode.
    /// </summary>
    /// <value>A value indicating whether the source selection was in block mode.</value>
    public bool IsBlock
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets a value indicating whether the source selection was a full line.
    /// </summary>
    /// <value>A value indicating whether the source selection was a full line.</value>
    public bool IsFullLine
    {
      get;
      set;
    }

    /// <summary>
    /// Serializes the specified <see cref="ClipboardDataObject"/>.
    /// </summary>
    /// <returns>A serialized representation of the <see cref="ClipboardDataObject"/>.</returns>
    public object Serialize()
    {
      // Order must match Deserialize: index 0 is IsFullLine, index 1 is IsBlock.
      return new Uri[] {
        IsFullLine ? new Uri(TrueUri) : new Uri(FalseUri),
        IsBlock ? new Uri(TrueUri) : new Uri(FalseUri),
      };
    }
  }
}
