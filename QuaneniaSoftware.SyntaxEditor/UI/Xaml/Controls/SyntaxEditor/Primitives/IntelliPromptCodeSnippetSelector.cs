/*
 * Shows the folder path of a code snippet selection session as a row of items: an optional session
 * label, one text item per folder level with ">" separators between them, and a one-pixel blinking
 * caret that always stays last. PushLevel and PopLevel grow and shrink that row from the end, and
 * the current level's typed text is kept in currentInputText. Earlier levels become underlined
 * links, and pressing one pops back to that level through the session.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives {
 [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Intelli")]
 public class IntelliPromptCodeSnippetSelector : Windows.UI.Xaml.Controls.ItemsControl {
  private Windows.UI.Xaml.Shapes.Rectangle caret;
  private Windows.UI.Xaml.Media.Animation.Storyboard caretBlinkStoryboard;
  private IntelliPromptCodeSnippetSelector.InputText currentInputText;
  public IntelliPromptCodeSnippetSelector(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.ICodeSnippetSelectionSession session) {
   if (session == null) {
   throw new System.ArgumentNullException("session");
   }
   // The label is added first and the caret second, so the caret is already the last item when
   // PushLevel runs. Every later insert goes before the caret, which keeps it at the end.
   this.DefaultStyleKey = typeof(IntelliPromptCodeSnippetSelector);
   this.IsTabStop = true;
   this.Session = session;
   this.AddLabelItem();
   this.AddCaret();
   this.PushLevel(session.RootFolder);
  }
  private void AddCaret() {
   caret = new Windows.UI.Xaml.Shapes.Rectangle();
   // This reads Foreground at construction time; OnApplyTemplate sets it again once the template
   // is applied.
   caret.Fill = this.Foreground;
   caret.Width = 1D;
   this.Items.Add(caret);
   // The keyframes give opacity 1 from 0 to 0.5 seconds and 0 for the rest of each 1-second cycle,
   // so the caret is visible for half of each second and repeats until stopped.
   Windows.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames storyboardChild = new Windows.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
   storyboardChild.KeyFrames.Add(new Windows.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame() {
   KeyTime = Windows.UI.Xaml.Media.Animation.KeyTime.FromTimeSpan(System.TimeSpan.FromSeconds(0)),
   Value = 1D
   });
   storyboardChild.KeyFrames.Add(new Windows.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame() {
   KeyTime = Windows.UI.Xaml.Media.Animation.KeyTime.FromTimeSpan(System.TimeSpan.FromSeconds(0.5)),
   Value = 0D
   });
   Windows.UI.Xaml.Media.Animation.Storyboard.SetTarget(storyboardChild, caret);
   Windows.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(storyboardChild, "Opacity");
   caretBlinkStoryboard = new Windows.UI.Xaml.Media.Animation.Storyboard() {
   RepeatBehavior = Windows.UI.Xaml.Media.Animation.RepeatBehavior.Forever,
   Duration = new Windows.UI.Xaml.Duration(System.TimeSpan.FromSeconds(1))
   };
   caretBlinkStoryboard.Children.Add(storyboardChild);
  }
  private void AddLabelItem() {
   Windows.UI.Xaml.Controls.TextBlock labelItem = new Windows.UI.Xaml.Controls.TextBlock() {
   Margin = new Windows.UI.Xaml.Thickness(0, 0, 7, 0),
   Text = this.Session.Label,
   VerticalAlignment = Windows.UI.Xaml.VerticalAlignment.Center
   };
   // An empty or null session label adds no item, so the first item is then the root input text.
   if (!string.IsNullOrEmpty(labelItem.Text))
   this.Items.Add(labelItem);
  }
  private void EnsureCaretVisible() {
   if (caret != null)
   QuaneniaSoftware.Compatibility.CompatibilityHelper.BringIntoView(caret);
  }
  internal bool PopLevel() {
   // At the root level nothing is removed and false is returned.
   if (currentInputText.Folder != this.Session.RootFolder)
   {
    // With a label, a single subfolder gives [label, input0, ">", input1, caret] (Count 5). The
    // first RemoveAt(3) drops input1, the second RemoveAt(2) drops ">", and Items[1] is input0
    // again.
    this.Items.RemoveAt(this.Items.Count - 2);
    this.Items.RemoveAt(this.Items.Count - 2);
    currentInputText = this.Items[this.Items.Count - 2] as IntelliPromptCodeSnippetSelector.InputText;
    currentInputText.IsLink = false;
    return true;
   }
   return false;
  }
  [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.Windows.Controls.TextBlock.set_Text(System.String)")]
  internal void PushLevel(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.ICodeSnippetFolder folder) {
   // The root level gets no separator, because there is no earlier level to link back to.
   if (folder != this.Session.RootFolder)
   {
    // The previous level's input item keeps its own folder as its DataContext but now shows the
    // name of the folder being entered. It becomes a link back to that earlier level.
    currentInputText.Text = folder.Name;
    currentInputText.IsLink = true;
    Windows.UI.Xaml.Controls.TextBlock separatorItem = new Windows.UI.Xaml.Controls.TextBlock() {
     Margin = new Windows.UI.Xaml.Thickness(7, 0, 7, 0),
     Text = ">",
     VerticalAlignment = Windows.UI.Xaml.VerticalAlignment.Center
    };
    // Items.Count - 1 is the caret's index, so the separator and then the new input text are
    // placed just before it.
    this.Items.Insert(this.Items.Count - 1, separatorItem);
   }
   currentInputText = new IntelliPromptCodeSnippetSelector.InputText(folder);
   this.Items.Insert(this.Items.Count - 1, currentInputText);
  }
  internal void UpdateBlinkAnimation(bool isActive) {
   if (caretBlinkStoryboard != null) {
   if (isActive)
    caretBlinkStoryboard.Begin();
   else
    caretBlinkStoryboard.Stop();
   }
  }
  internal void UpdateInputText(string text) {
   currentInputText.Text = text;
   this.EnsureCaretVisible();
  }
  public double CurrentInputTextHorizontalOffset { get {
     // Maps the current input text's top-left corner into this control's coordinates and returns
     // its X. Returns 0 when no input text exists.
     return (currentInputText != null ? QuaneniaSoftware.Compatibility.GeneralTransformExtensions.Transform(QuaneniaSoftware.Compatibility.CompatibilityHelper.TransformToAncestor(currentInputText, this), new Windows.Foundation.Point(0, 0)).X : 0);
    } }
  protected override void OnApplyTemplate() {
   base.OnApplyTemplate();
   if (caret != null)
   caret.Fill = this.Foreground;
  }
  public QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.ICodeSnippetSelectionSession Session { get; private set; }
  /// <summary>
  /// One folder level in the row; its DataContext holds the folder that the level belongs to.
  /// </summary>
  private class InputText : Windows.UI.Xaml.Controls.ContentControl {
   private bool isLink;
   private Windows.UI.Xaml.Controls.TextBlock textBlock;
   public InputText(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.ICodeSnippetFolder folder) {
    if (folder == null) {
    throw new System.ArgumentNullException("folder");
    }
    textBlock = new Windows.UI.Xaml.Controls.TextBlock() {
    VerticalAlignment = Windows.UI.Xaml.VerticalAlignment.Center
    };
    this.Content = textBlock;
    this.DataContext = folder;
    this.IsTabStop = false;
   }
   public QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.ICodeSnippetFolder Folder { get {
      return this.DataContext as QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.ICodeSnippetFolder;
     } }
   [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
   public bool IsLink { get {
      return isLink;
     }
     set {
      // Returning early on an unchanged value avoids rebuilding the inlines and brush again.
      if (isLink == value)
      return;
      isLink = value;
      if (isLink) {
      QuaneniaSoftware.Compatibility.CompatibilityHelper.SetCursor(textBlock, QuaneniaSoftware.Compatibility.Cursors.Hand);
      Windows.UI.Xaml.Documents.Underline underline = new Windows.UI.Xaml.Documents.Underline();
      // The current text is read before the inlines are cleared, so the underlined run keeps the
      // same words.
      underline.Inlines.Add(new Windows.UI.Xaml.Documents.Run() {
      Text = this.Text
      });
      textBlock.Inlines.Clear();
      textBlock.Inlines.Add(underline);
      // If the theme brush cannot be found, the text keeps its inherited foreground.
      Windows.UI.Xaml.Media.Brush hyperlinkForegroundBrush = QuaneniaSoftware.UI.Xaml.Extensions.UIElementExtensions.TryFindResource(this, "HyperlinkForegroundThemeBrush") as Windows.UI.Xaml.Media.Brush;
      if (hyperlinkForegroundBrush != null)
       textBlock.Foreground = hyperlinkForegroundBrush;
      }
      else {
      QuaneniaSoftware.Compatibility.CompatibilityHelper.SetCursor(textBlock, null);
      // Writing Text replaces the underlined inline with plain text, and clearing Foreground
      // restores the inherited brush.
      textBlock.Text = this.Text;
      textBlock.ClearValue(Windows.UI.Xaml.Controls.TextBlock.ForegroundProperty);
      }
     } }
   protected override void OnPointerPressed(Windows.UI.Xaml.Input.PointerRoutedEventArgs e) {
    if (e == null) {
    throw new System.ArgumentNullException("e");
    }
    if (isLink) {
    IntelliPromptCodeSnippetSelector selector = QuaneniaSoftware.UI.Xaml.Media.VisualTreeHelperExtended.GetAncestor<IntelliPromptCodeSnippetSelector>(this);
    if (selector != null) {
     // A click on a link is handled only when the session is the concrete
     // CodeSnippetSelectionSession; otherwise it falls through to the base handler.
     QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation.CodeSnippetSelectionSession codeSnippetSelectionSession = selector.Session as QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation.CodeSnippetSelectionSession;
     if (codeSnippetSelectionSession != null)
     {
      // The loop ends only once the selector's currentInputText is this item, so it depends on
      // each PopFolder call moving that field back one level.
      while (selector.currentInputText != this)
      codeSnippetSelectionSession.PopFolder();
      e.Handled = true;
      return;
     }
    }
    }
    base.OnPointerPressed(e);
   }
   [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
   public string Text { get {
      return textBlock.Text;
     }
     set {
      // Setting Text replaces all inlines with one plain run, so setting it on a link item removes
      // its underline until IsLink changes again.
      textBlock.Inlines.Clear();
      textBlock.Inlines.Add(new Windows.UI.Xaml.Documents.Run() {
      Text = value
      });
     } }
  }
 }
}
