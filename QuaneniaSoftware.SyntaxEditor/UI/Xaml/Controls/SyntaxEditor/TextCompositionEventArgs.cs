namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {
  /// <summary>
  /// Provides data for text composition events.
  /// </summary>
  public class TextCompositionEventArgs {
    /// <summary>
    /// Initializes a new instance of the TextCompositionEventArgs class.
    /// </summary>
    /// <param name="text">The composition text.</param>
    public TextCompositionEventArgs(string text) {
      // Text is fixed at construction; only Handled can change afterwards, so a handler can mark
      // the event as consumed.
      this.Text = text;
    }

    /// <summary>
    /// Gets or sets whether the event was handled.
    /// </summary>
    public bool Handled { get; set; }

    /// <summary>
    /// Gets the composition text.
    /// </summary>
    public string Text { get; private set; }
  }
}
