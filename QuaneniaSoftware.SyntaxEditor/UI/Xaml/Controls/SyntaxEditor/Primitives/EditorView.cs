using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.Products;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Searching;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Tagging.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Range = QuaneniaSoftware.Text.Utility.Range;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives {

	/// <summary>
	/// Represents the main view of a syntax editor: the view lines of the document's current snapshot, its
	/// margins, selection, caret, scrolling and searching.
	/// </summary>
	public partial class EditorView {

		private Flags flags = Flags.ScrollToCaretOnSelectionChange;
		private TextPosition firstVisiblePosition = new TextPosition(0, 0);
		private int firstVisibleX;
		private ISearchOptions highlightedResultSearchOptions;
		private bool isActive;
		private bool isIncrementalSearchActive;
		private IEditorViewMarginCollection margins;
		private Grid marginHost;
		private Grid rightMarginHost;
		private EditorViewPlacement placement;
		private EditorViewSelection selection;
		private bool selectionChangedWhileSuspended;
		private Windows.UI.Xaml.Shapes.Path selectionPath;
		private int selectionEventSuspendCount;
		private SelectionState selectionState;
		private Point touchGripperOffset;
		private ViewLineMeasurePanel textArea;
		private TransformCachedData transformCachedData = new TransformCachedData();
		private System.Collections.ObjectModel.ObservableCollection<IEditorViewLine> visibleViewLines = new System.Collections.ObjectModel.ObservableCollection<IEditorViewLine>();
		private EditorViewLineCollection visibleViewLinesReadOnly;
		private ITagAggregator<IClassificationTag> classificationTagAggregator;
		private ITagAggregator<IIntraTextSpacerTag> intraTextSpacerTagAggregator;
		private TextAreaContentLayer textBackgroundLayer;
		private TextAreaContentLayer textForegroundLayer;
		private TextViewLayerStack layerStack;
		private Canvas zoomPanel;
		private EditorViewCaret caretManager;
		private EditorViewScrollBarManager scrollBarManager;
		private PointerRoutedEventArgs lastPointerMovedEventArgs;
		private UniversalTimer.TickHandler universalTimerMouseHoverHandler;

		/// <summary>
		/// Occurs when the view gains or loses the focus.
		/// </summary>
		public event EventHandler HasFocusChanged;

		/// <summary>
		/// Occurs when <see cref="HighlightedResultSearchOptions"/> changes.
		/// </summary>
		public event EventHandler HighlightedResultSearchOptionsChanged;

		/// <summary>
		/// Occurs when the selection changes.
		/// </summary>
		public event EventHandler<EditorViewSelectionEventArgs> SelectionChanged;

		/// <summary>
		/// Initializes a new instance of the <see cref="EditorView"/> class.
		/// </summary>
		/// <param name="syntaxEditor">The <see cref="SyntaxEditor"/> that owns the view.</param>
		/// <param name="placement">The place of the view in its host.</param>
		public EditorView(SyntaxEditor syntaxEditor, EditorViewPlacement placement) : base(syntaxEditor) {
			this.placement = placement;
			this.IsTabStop = true;
			this.selection = new EditorViewSelection(this);
			this.visibleViewLinesReadOnly = new EditorViewLineCollection(this.visibleViewLines);

			// The visual tree: the margins beside a text area that measures and shows the view lines
			Grid root = new Grid();
			root.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
			root.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
			root.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
			root.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
			root.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
			root.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
			this.marginHost = new Grid();
			root.Children.Add(this.marginHost);
			this.textArea = new ViewLineMeasurePanel();
			this.textArea.Background = new SolidColorBrush(Windows.UI.Colors.Transparent);
			Grid.SetColumn(this.textArea, 1);
			root.Children.Add(this.textArea);
			this.textArea.SizeChanged += (sender, e) => this.InvalidateLayoutCore();
			this.rightMarginHost = new Grid();
			Grid.SetColumn(this.rightMarginHost, 2);
			root.Children.Add(this.rightMarginHost);

			// The text area's layers: the line visuals behind and in front of the adornment layers, which
			// the adornment managers add to the stack found in the view's properties
			this.layerStack = new TextViewLayerStack();
			this.layerStack.RenderTransform = new TranslateTransform();
			this.Properties[typeof(TextViewLayerStack)] = this.layerStack;
			this.textBackgroundLayer = new TextAreaContentLayer(false);
			this.textForegroundLayer = new TextAreaContentLayer(true);
			this.layerStack.AddLayer(this.textBackgroundLayer);
			this.layerStack.AddLayer(this.textForegroundLayer);
			// The layers are scaled by the editor's zoom level (animated) inside the text area's clip, and laid out again when it changes
			this.zoomPanel = new Canvas();
			this.zoomPanel.Children.Add(this.layerStack);
			BindingOperations.SetBinding(this.zoomPanel, UIElement.RenderTransformProperty, CompatibilityHelper.CreateBinding(syntaxEditor, "ZoomLevelAnimated", BindingMode.OneWay, new ZoomLevelToScaleTransformConverter(syntaxEditor)));
			this.zoomPanel.RegisterPropertyChangedCallback(UIElement.RenderTransformProperty, (sender, property) => this.InvalidateLayoutCore());
			this.textArea.Children.Add(this.zoomPanel);
			this.textArea.Clip = new RectangleGeometry();
			this.textArea.SizeChanged += (sender, e) => this.textArea.Clip.Rect = new Rect(0, 0, e.NewSize.Width, e.NewSize.Height);
			this.Content = root;

			// The scroll bars beside and below the text area, each in a container the manager shows or hides
			this.scrollBarManager = new EditorViewScrollBarManager(this);
			ScrollBarTrayContainer verticalContainer = new ScrollBarTrayContainer();
			verticalContainer.Children.Add(this.scrollBarManager.CreateVerticalScrollBar());
			Grid.SetColumn(verticalContainer, 3);
			root.Children.Add(verticalContainer);
			ScrollBarTrayContainer horizontalContainer = new ScrollBarTrayContainer();
			horizontalContainer.Children.Add(this.scrollBarManager.CreateHorizontalScrollBar());
			Grid.SetRow(horizontalContainer, 1);
			Grid.SetColumnSpan(horizontalContainer, 2);
			root.Children.Add(horizontalContainer);

			this.LayoutManager.LayoutRequested += (sender, e) => this.InvalidateLayoutCore();
			this.LayoutManager.LayoutRequired += (sender, e) => this.InvalidateLayoutCore();

			this.InitializeMargins();
			if (SyntaxEditor.licenseType.HasValue)
				this.ApplyWatermark(SyntaxEditor.licenseType.Value);
			this.caretManager = new EditorViewCaret(this);
			this.CharacterReceived += this.OnCharacterReceived;

			// The timer holds its tick handlers weakly, so the field keeps this one alive
			this.universalTimerMouseHoverHandler = this.ProcessUniversalTimerMouseHoverTick;
			syntaxEditor.UniversalTimer.RegisterHandler(UniversalTimer.EditorViewMouseHover, this.universalTimerMouseHoverHandler);
		}

		/// <summary>
		/// Types a character that the keyboard produced, through a <see cref="EditActions.TypingAction"/>; control
		/// characters (such as Enter, Tab and Backspace) come through the key bindings instead.
		/// </summary>
		private void OnCharacterReceived(UIElement sender, CharacterReceivedRoutedEventArgs e) {
			if (e.Handled || Char.IsControl(e.Character))
				return;
			e.Handled = true;
			this.ExecuteEditAction(new EditActions.TypingAction(e.Character.ToString(), this.SyntaxEditor.IsOverwriteModeActive));
		}

		#region Focus and activation

		/// <summary>
		/// Activates the view and gives it the focus.
		/// </summary>
		public void Activate() {
			this.SyntaxEditor.ActivateView(this);
			this.Focus(FocusState.Programmatic);
		}

		/// <summary>
		/// Gives the view the focus.
		/// </summary>
		/// <returns><c>true</c> if the view got the focus; otherwise, <c>false</c>.</returns>
		public bool Focus() {
			return this.Focus(FocusState.Programmatic);
		}

		/// <summary>
		/// Gets whether the view has the focus.
		/// </summary>
		public bool HasFocus {
			get { return ((this.flags & Flags.HasFocus) == Flags.HasFocus); }
		}

		/// <summary>
		/// Gets or sets whether the view is the active view of its editor.
		/// </summary>
		public bool IsActive {
			get { return this.isActive; }
			set {
				if (this.isActive != value) {
					this.isActive = value;
					this.UpdateCaretVisibility();
				}
			}
		}

		/// <summary>
		/// Notes that the view got the focus.
		/// </summary>
		protected override void OnGotFocus(RoutedEventArgs e) {
			base.OnGotFocus(e);
			this.SetHasFocus(true);
			this.SyntaxEditor.ActivateView(this);
		}

		/// <summary>
		/// Notes that the view lost the focus.
		/// </summary>
		protected override void OnLostFocus(RoutedEventArgs e) {
			base.OnLostFocus(e);
			this.SetHasFocus(false);
		}

		/// <summary>
		/// Creates the automation peer of the view, through which touch devices show the soft keyboard.
		/// </summary>
		/// <returns>The <see cref="QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Automation.Peers.EditorViewAutomationPeer"/>.</returns>
		protected override Windows.UI.Xaml.Automation.Peers.AutomationPeer OnCreateAutomationPeer() {
			return new QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Automation.Peers.EditorViewAutomationPeer(this);
		}

		private void SetHasFocus(bool value) {
			if (this.HasFocus == value)
				return;
			this.flags = (value ? this.flags | Flags.HasFocus : this.flags & ~Flags.HasFocus);
			this.UpdateCaretVisibility();
			this.UpdateSelectionAdornment();
			EventHandler handler = this.HasFocusChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		#endregion

		#region Layout, invalidation and measuring

		/// <summary>
		/// Gets whether the view lines are measured when the text area measures.
		/// </summary>
		internal bool IsViewLineMeasureEnabledResolved {
			get { return (this.SyntaxEditor != null) && (this.SyntaxEditor.Document != null); }
		}

		/// <summary>
		/// Invalidates the layout of every view line.
		/// </summary>
		internal void InvalidateAll() {
			this.LayoutManager.InvalidateAll();
		}

		/// <summary>
		/// Invalidates the layout of the view lines in a range.
		/// </summary>
		/// <param name="snapshotRange">The range to invalidate.</param>
		internal void InvalidateTextRange(TextSnapshotRange snapshotRange) {
			if (snapshotRange.IsDeleted)
				this.InvalidateAll();
			else
				this.LayoutManager.InvalidateTextRange(snapshotRange);
		}

		private void InvalidateLayoutCore() {
			this.flags |= Flags.RequiresViewLineLayout;
			this.transformCachedData.Reset();
			if (this.textArea != null)
				this.textArea.InvalidateMeasure();
		}

		/// <summary>
		/// Creates the tag aggregators that the line layouts read classifications and spacers from, unless they exist.
		/// </summary>
		private void EnsureTagAggregators() {
			// Changed tags (such as a region the outlining manager collapsed) lay the lines of their range out again
			if (this.classificationTagAggregator == null) {
				this.classificationTagAggregator = this.CreateTagAggregator<IClassificationTag>();
				this.classificationTagAggregator.TagsChanged += this.OnTagAggregatorTagsChanged;
			}
			if (this.intraTextSpacerTagAggregator == null) {
				this.intraTextSpacerTagAggregator = this.CreateTagAggregator<IIntraTextSpacerTag>();
				this.intraTextSpacerTagAggregator.TagsChanged += this.OnTagAggregatorTagsChanged;
			}
		}

		/// <summary>
		/// Drops the tag aggregators, so that the next layout builds them again from the taggers of the document and
		/// its current language; called when the view takes another document.
		/// </summary>
		internal void ResetTagAggregators() {
			if (this.classificationTagAggregator != null) {
				this.classificationTagAggregator.Dispose();
				this.classificationTagAggregator = null;
			}
			if (this.intraTextSpacerTagAggregator != null) {
				this.intraTextSpacerTagAggregator.Dispose();
				this.intraTextSpacerTagAggregator = null;
			}
		}

		/// <summary>
		/// Invalidates the view lines whose tags changed, through the editor, which passes it to the UI thread.
		/// </summary>
		private void OnTagAggregatorTagsChanged(object sender, TagsChangedEventArgs e) {
			this.SyntaxEditor.InvalidateTextRange(e.SnapshotRange);
		}

		/// <summary>
		/// Lays out the visible view lines for the viewport, and returns the size they need.
		/// </summary>
		/// <param name="availableSize">The size available to the text area.</param>
		/// <returns>The size the view lines need.</returns>
		internal Size MeasureAllViewLines(Size availableSize) {
			if ((this.flags & Flags.IsPerformingViewLineLayout) != 0)
				return new Size(0, 0);
			this.flags |= Flags.IsPerformingViewLineLayout;
			try {
				this.EnsureTagAggregators();

				// The zoomed layers show the text area's size divided by the scale
				double scale = this.TextAreaScale;
				Size viewportSize = new Size(
					Double.IsPositiveInfinity(availableSize.Width) ? TextViewLineLayoutManager.MaxParagraphWidth : availableSize.Width / scale,
					Double.IsPositiveInfinity(availableSize.Height) ? 10000.0 : availableSize.Height / scale);
				TextViewLineLayoutCollection layouts = this.LayoutManager.PerformLayout(this, this.classificationTagAggregator, this.intraTextSpacerTagAggregator, viewportSize, this.firstVisiblePosition, true, true);

				List<ITextViewLine> oldLines = this.visibleViewLines.Cast<ITextViewLine>().ToList();
				this.visibleViewLines.Clear();
				double width = 0, height = 0;
				Rect viewportBounds = new Rect(this.firstVisibleX, 0, viewportSize.Width, viewportSize.Height);
				if (layouts != null) {
					foreach (TextViewLineLayout layout in layouts) {
						layout.RenderLine(this, viewportBounds);
						EditorViewLine viewLine = new EditorViewLine(this, layout);
						this.visibleViewLines.Add(viewLine);
						width = Math.Max(width, layout.Size.Width);
						height += layout.Size.Height;
					}
				}
				if (layouts != null) {
					this.visibleViewLinesReadOnly.FullyVisibleCount = layouts.FullyVisibleCount;
					// Near the document end the layout pulls earlier lines in to fill the viewport, moving the first visible position
					if ((!layouts.RequestedFirstVisiblePosition.IsEmpty) && (layouts.RequestedFirstVisiblePosition != this.firstVisiblePosition))
						this.firstVisiblePosition = layouts.RequestedFirstVisiblePosition;
				}
				else
					this.visibleViewLinesReadOnly.FullyVisibleCount = 0;
				this.textBackgroundLayer.UpdateLines(layouts);
				this.textForegroundLayer.UpdateLines(layouts);
				((TranslateTransform)this.layerStack.RenderTransform).X = -this.firstVisibleX;
				this.layerStack.UpdateLayout(this.CurrentSnapshot);
				this.scrollBarManager.UpdateScrollBarRanges(true, true);
				this.scrollBarManager.ScrollVertically(this.firstVisiblePosition);
				this.scrollBarManager.ScrollHorizontally(this.firstVisibleX);
				this.flags &= ~Flags.RequiresViewLineLayout;
				this.transformCachedData.Reset();
				this.OnTextAreaLayout(new TextViewTextAreaLayoutEventArgs(this.visibleViewLines.Cast<ITextViewLine>().ToList(), oldLines, new ITextViewLine[0]));
				this.UpdateSelectionAdornment();
				return new Size((width - this.firstVisibleX) * scale, height * scale);
			}
			finally {
				this.flags &= ~Flags.IsPerformingViewLineLayout;
			}
		}

		/// <summary>
		/// Gets the scale of the text area's layers, which follows the editor's animated zoom level.
		/// </summary>
		private double TextAreaScale {
			get {
				ScaleTransform transform = this.zoomPanel.RenderTransform as ScaleTransform;
				return ((transform != null) && (transform.ScaleX > 0) ? transform.ScaleX : 1.0);
			}
		}

		/// <summary>
		/// Notes that the scroll bar settings of the editor changed.
		/// </summary>
		internal void NotifyScrollBarUIChanged() {
			this.scrollBarManager.NotifyScrollBarUIChanged();
			this.InvalidateLayoutCore();
		}

		/// <summary>
		/// Notes that the editor's word wrap mode changed.
		/// </summary>
		internal void NotifyWordWrapModeChanged() {
			if (this.WordWrapMode != WordWrapMode.None)
				this.firstVisibleX = 0;
			this.InvalidateAll();
		}

		/// <summary>
		/// Takes a new snapshot of the document after a text change, moving the selection through the change;
		/// an undo restores the selection from before the change it undoes in the view that made that change.
		/// </summary>
		/// <param name="snapshot">The new snapshot.</param>
		/// <param name="textChange">The text change that made it; or <c>null</c>.</param>
		internal void SetPendingSnapshot(ITextSnapshot snapshot, ITextChange textChange) {
			ITextSnapshot oldSnapshot = this.CurrentSnapshot;
			this.LayoutManager.SetPendingSnapshot(snapshot, textChange);
			// The new snapshot is taken now so that edit actions after the change see its text
			this.LayoutManager.ApplyPendingSnapshot();
			if ((oldSnapshot == null) || (snapshot == null) || (oldSnapshot.Document != snapshot.Document)) {
				// Another document: its taggers replace the old ones, and the view starts at its top
				this.ResetTagAggregators();
				this.firstVisiblePosition = new TextPosition(0, 0);
				this.firstVisibleX = 0;
				this.selection.SelectRange(new TextPosition(0, 0), new TextPosition(0, 0));
			}
			else if ((textChange != null) && (textChange.SelectionPositionRange.HasValue) && (textChange.IsUndo) && (textChange.Source == (object)this))
				this.selection.SelectRange(textChange.SelectionPositionRange.Value, this.selection.Mode);
			else {
				this.selection.TranslateTo(oldSnapshot, snapshot);
				this.NotifySelectionChanged();
			}
		}

		/// <summary>
		/// Gets the bounds of the text area's viewport, in view coordinates.
		/// </summary>
		public Rect TextAreaViewportBounds {
			get {
				if (!this.transformCachedData.TextAreaViewportBounds.HasValue) {
					Point origin = this.textArea.TransformToVisual(this).TransformPoint(new Point(0, 0));
					this.transformCachedData.TextAreaViewportBounds = new Rect(origin.X, origin.Y, this.textArea.ActualWidth, this.textArea.ActualHeight);
				}
				return this.transformCachedData.TextAreaViewportBounds.Value;
			}
		}

		/// <summary>
		/// Returns a point of the text area in view coordinates.
		/// </summary>
		public Point TransformFromTextArea(Point point) {
			Point origin = this.textArea.TransformToVisual(this).TransformPoint(new Point(0, 0));
			double scale = this.TextAreaScale;
			return new Point((point.X - this.firstVisibleX) * scale + origin.X, point.Y * scale + origin.Y);
		}

		/// <summary>
		/// Returns a rectangle of the text area in view coordinates.
		/// </summary>
		public Rect TransformFromTextArea(Rect rect) {
			Point topLeft = this.TransformFromTextArea(new Point(rect.X, rect.Y));
			return new Rect(topLeft.X, topLeft.Y, rect.Width * this.TextAreaScale, rect.Height * this.TextAreaScale);
		}

		/// <summary>
		/// Returns a point of the view in text area coordinates.
		/// </summary>
		public Point TransformToTextArea(Point point) {
			Point origin = this.textArea.TransformToVisual(this).TransformPoint(new Point(0, 0));
			double scale = this.TextAreaScale;
			return new Point((point.X - origin.X) / scale + this.firstVisibleX, (point.Y - origin.Y) / scale);
		}

		/// <summary>
		/// Returns a rectangle of the view in text area coordinates.
		/// </summary>
		public Rect TransformToTextArea(Rect rect) {
			Point topLeft = this.TransformToTextArea(new Point(rect.X, rect.Y));
			return new Rect(topLeft.X, topLeft.Y, rect.Width / this.TextAreaScale, rect.Height / this.TextAreaScale);
		}

		#endregion

		#region Watermark

		/// <summary>
		/// Shows the product logo as a watermark at the top of the text area, once, unless the license type needs none.
		/// </summary>
		/// <param name="licenseType">The <see cref="AssemblyLicenseType"/> that a license check found.</param>
		private void ApplyWatermark(AssemblyLicenseType licenseType) {
			if ((licenseType == AssemblyLicenseType.None) || ((this.flags & Flags.HasWatermark) == Flags.HasWatermark))
				return;
			this.flags |= Flags.HasWatermark;
			WatermarkPanel watermarkPanel = new WatermarkPanel();
			watermarkPanel.Children.Add(new QuaneniaSoftware.Products.SyntaxEditor.SyntaxEditorLogo());
			this.textArea.Children.Add(watermarkPanel);
		}

		/// <summary>
		/// Notifies the view that the license check of a language add-on found the specified license type, which shows the watermark unless licensed.
		/// </summary>
		/// <param name="licenseType">The <see cref="AssemblyLicenseType"/> that the add-on's license check found.</param>
		public void NotifyUnlicensedAddon(AssemblyLicenseType licenseType) {
			this.ApplyWatermark(licenseType);
		}

		#endregion

		#region Margins

		/// <summary>
		/// Creates the margins of the view through the editor's margin factories.
		/// </summary>
		internal void InitializeMargins() {
			if (this.margins != null) {
				this.marginHost.Children.Clear();
				this.rightMarginHost.Children.Clear();
				this.margins = null;
				this.OnMarginsDestroyed();
			}

			List<IEditorViewMargin> created = new List<IEditorViewMargin>();
			IEditorViewMarginFactoryCollection factories = this.SyntaxEditor.ViewMarginFactories;
			IEnumerable<IEditorViewMarginFactory> factoryList = (factories != null ? factories : new IEditorViewMarginFactory[] { new DefaultEditorViewMarginFactory() });
			foreach (IEditorViewMarginFactory factory in factoryList) {
				IEditorViewMarginCollection factoryMargins = factory.CreateMargins(this);
				if (factoryMargins != null)
					created.AddRange(factoryMargins);
			}

			EditorViewMarginCollection collection = new EditorViewMarginCollection();
			foreach (IEditorViewMargin margin in created)
				collection.Add(margin);
			this.margins = collection;

			this.marginHost.Children.Add(CreateMarginPanel(this.margins.Where(m => (m.Placement == EditorViewMarginPlacement.ScrollableLeft) || (m.Placement == EditorViewMarginPlacement.FixedLeft))));
			this.rightMarginHost.Children.Add(CreateMarginPanel(this.margins.Where(m => (m.Placement == EditorViewMarginPlacement.ScrollableRight) || (m.Placement == EditorViewMarginPlacement.FixedRight))));
		}

		/// <summary>
		/// Returns a panel that stacks the margins of one side from left to right, sorted by their orderings.
		/// </summary>
		private static StackPanel CreateMarginPanel(IEnumerable<IEditorViewMargin> sideMargins) {
			StackPanel panel = new StackPanel() { Orientation = Orientation.Horizontal };
			foreach (IEditorViewMargin margin in QuaneniaSoftware.Text.Utility.OrderableHelper.Sort<IEditorViewMargin>(sideMargins)) {
				if (margin.VisualElement != null)
					panel.Children.Add(margin.VisualElement);
			}
			return panel;
		}

		/// <summary>
		/// Gets the margins of the view.
		/// </summary>
		public IEditorViewMarginCollection Margins {
			get { return this.margins; }
		}

		/// <summary>
		/// Gets the place of the view in its host.
		/// </summary>
		public EditorViewPlacement Placement {
			get { return this.placement; }
		}

		/// <summary>
		/// Gets whether the view can be split horizontally; this view cannot.
		/// </summary>
		public bool CanSplitHorizontally {
			get { return false; }
		}

		/// <summary>
		/// Gets whether the view can be split vertically; this view cannot.
		/// </summary>
		public bool CanSplitVertically {
			get { return false; }
		}

		#endregion

		#region View lines and positions

		/// <summary>
		/// Gets the line of the current snapshot that holds the caret.
		/// </summary>
		public ITextSnapshotLine CurrentSnapshotLine {
			get { return this.CurrentSnapshot.Lines[Math.Min(this.selection.EndPosition.Line, this.CurrentSnapshot.Lines.Count - 1)]; }
		}

		/// <summary>
		/// Gets the view line that holds the caret.
		/// </summary>
		public IEditorViewLine CurrentViewLine {
			get { return this.GetViewLine(this.selection.EndPosition); }
		}

		/// <summary>
		/// Gets or sets the first position that is visible at the top of the view.
		/// </summary>
		public TextPosition FirstVisiblePosition {
			get { return this.firstVisiblePosition; }
			set {
				// A position inside a line stays, since with word wrap a wrapped part of a line can be the first visible
				int line = Math.Max(0, Math.Min(value.Line, this.CurrentSnapshot.Lines.Count - 1));
				TextPosition position = new TextPosition(line, Math.Max(0, Math.Min(value.Character, this.CurrentSnapshot.Lines[line].Length)));
				if (this.firstVisiblePosition != position) {
					this.firstVisiblePosition = position;
					this.InvalidateLayoutCore();
				}
			}
		}

		/// <summary>
		/// Gets or sets the horizontal scroll position of the text area.
		/// </summary>
		public int FirstVisibleX {
			get { return this.firstVisibleX; }
			set {
				value = Math.Max(0, value);
				if (this.firstVisibleX != value) {
					this.firstVisibleX = value;
					this.InvalidateLayoutCore();
				}
			}
		}

		/// <summary>
		/// Returns the display column of an offset, with tabs expanded.
		/// </summary>
		public int GetCharacterColumn(int offset) {
			return this.GetCharacterColumn(this.OffsetToPosition(offset));
		}

		/// <summary>
		/// Returns the display column of a position, with tabs expanded and virtual space counted.
		/// </summary>
		public int GetCharacterColumn(TextPosition position) {
			ITextSnapshot snapshot = this.CurrentSnapshot;
			int line = Math.Max(0, Math.Min(position.Line, snapshot.Lines.Count - 1));
			return BlockSelectionCalculator.GetColumn(snapshot.Lines[line].Text, position.Character, this.TabSize);
		}

		/// <summary>
		/// Returns the bounds of the character at a position, in text area coordinates.
		/// </summary>
		public TextBounds GetCharacterBounds(TextPosition position) {
			IEditorViewLine viewLine = this.GetViewLine(position);
			return (viewLine != null ? viewLine.GetCharacterBounds(position) : TextBounds.Empty);
		}

		/// <summary>
		/// Returns a reader of the current snapshot at the caret.
		/// </summary>
		public ITextSnapshotReader GetReader() {
			return this.CurrentSnapshot.GetReader(this.selection.EndOffset);
		}

		/// <summary>
		/// Returns the view line that holds an offset.
		/// </summary>
		public IEditorViewLine GetViewLine(int offset) {
			foreach (IEditorViewLine viewLine in this.visibleViewLines) {
				if ((offset >= viewLine.StartOffset) && ((offset < viewLine.EndOffsetIncludingLineTerminator) || (viewLine.IsLastLine && offset <= viewLine.EndOffset)))
					return viewLine;
			}
			if (this.intraTextSpacerTagAggregator == null)
				return null;
			TextViewLineLayout layout = this.LayoutManager.GetLayout(this, this.classificationTagAggregator, this.intraTextSpacerTagAggregator, offset);
			return (layout != null ? new EditorViewLine(this, layout) : null);
		}

		/// <summary>
		/// Returns the view line that holds a position.
		/// </summary>
		public IEditorViewLine GetViewLine(TextPosition position) {
			return this.GetViewLine(this.PositionToOffsetClamped(position));
		}

		/// <summary>
		/// Returns the view line a number of lines from another.
		/// </summary>
		public IEditorViewLine GetViewLine(IEditorViewLine viewLine, int lineDelta) {
			IEditorViewLine result = viewLine;
			while ((result != null) && (lineDelta > 0)) {
				if (result.IsLastLine)
					return null;
				result = this.GetViewLine(result.EndOffsetIncludingLineTerminator);
				lineDelta--;
			}
			while ((result != null) && (lineDelta < 0)) {
				if (result.IsFirstLine)
					return null;
				result = this.GetViewLine(result.StartOffset - 1);
				lineDelta++;
			}
			return result;
		}

		/// <summary>
		/// Returns the whitespace that fills the virtual space before a position.
		/// </summary>
		/// <param name="position">The position, possibly past its line's end.</param>
		/// <param name="allowTabs">Whether tabs may be used when the document does not convert tabs to spaces.</param>
		public string GetVirtualCharacterFillString(TextPosition position, bool allowTabs) {
			ITextSnapshot snapshot = this.CurrentSnapshot;
			if ((position.Line < 0) || (position.Line >= snapshot.Lines.Count))
				return String.Empty;
			string lineText = snapshot.Lines[position.Line].Text;
			if (position.Character <= lineText.Length)
				return String.Empty;

			int tabSize = this.TabSize;
			int column = BlockSelectionCalculator.GetColumn(lineText, lineText.Length, tabSize);
			int targetColumn = column + (position.Character - lineText.Length);
			StringBuilder fill = new StringBuilder();
			if (allowTabs && (!this.SyntaxEditor.Document.AutoConvertTabsToSpaces)) {
				while (column + tabSize - (column % tabSize) <= targetColumn) {
					fill.Append('\t');
					column += tabSize - (column % tabSize);
				}
			}
			fill.Append(' ', targetColumn - column);
			return fill.ToString();
		}

		/// <summary>
		/// Returns whether a position is in virtual space past its line's end.
		/// </summary>
		public bool IsVirtualCharacter(TextPosition position) {
			ITextSnapshot snapshot = this.CurrentSnapshot;
			return (position.Line >= snapshot.Lines.Count) || ((position.Line >= 0) && (position.Character > snapshot.Lines[position.Line].Length));
		}

		/// <summary>
		/// Returns whether a line index is past the document's last line.
		/// </summary>
		public bool IsVirtualLine(int line) {
			return (line >= this.CurrentSnapshot.Lines.Count);
		}

		/// <summary>
		/// Returns whether a position is on a line past the document's last line.
		/// </summary>
		public bool IsVirtualLine(TextPosition position) {
			return this.IsVirtualLine(position.Line);
		}

		/// <summary>
		/// Returns whether the caret may stand at a position in virtual space.
		/// </summary>
		internal bool IsVirtualSpaceAllowed(TextPosition position) {
			return this.SyntaxEditor.IsVirtualSpaceAtLineEndEnabled && (position.Line < this.CurrentSnapshot.Lines.Count);
		}

		private int PositionToOffsetClamped(TextPosition position) {
			ITextSnapshot snapshot = this.CurrentSnapshot;
			if (position.Line >= snapshot.Lines.Count)
				return snapshot.Length;
			ITextSnapshotLine line = snapshot.Lines[Math.Max(0, position.Line)];
			return line.StartOffset + Math.Max(0, Math.Min(position.Character, line.Length));
		}

		/// <summary>
		/// Gets the tab size of the document.
		/// </summary>
		internal int TabSize {
			get { return ((this.SyntaxEditor.Document != null) && (this.SyntaxEditor.Document.TabSize > 0) ? this.SyntaxEditor.Document.TabSize : 4); }
		}

		/// <summary>
		/// Gets the view lines visible in the text area.
		/// </summary>
		public IEditorViewLineCollection VisibleViewLines {
			get { return this.visibleViewLinesReadOnly; }
		}

		/// <summary>
		/// Gets the view lines visible in the text area, as text view lines.
		/// </summary>
		ITextViewLineCollection ITextView.VisibleViewLines {
			get { return this.visibleViewLinesReadOnly.AsTextViewLines(); }
		}

		/// <summary>
		/// Gets the formatting options of the view lines.
		/// </summary>
		public ITextViewLineFormattingOptions ViewLineFormattingOptions {
			get { return this; }
		}

		/// <summary>
		/// Gets whether whitespace is shown.
		/// </summary>
		public bool IsWhitespaceVisible {
			get { return this.SyntaxEditor.IsWhitespaceVisible; }
		}

		/// <summary>
		/// Gets the word wrap mode of the view.
		/// </summary>
		public WordWrapMode WordWrapMode {
			get { return this.SyntaxEditor.WordWrapMode; }
		}

		#endregion

		#region Words

		/// <summary>
		/// Returns the offset of the start of the next word after the caret.
		/// </summary>
		public int FindNextWordStart() {
			ITextSnapshot snapshot = this.CurrentSnapshot;
			int offset = this.selection.EndOffset;
			int length = snapshot.Length;
			if (offset >= length)
				return length;
			int kind = GetCharacterKind(snapshot[offset]);
			while ((offset < length) && (GetCharacterKind(snapshot[offset]) == kind) && (kind != 3))
				offset++;
			if (kind == 3)
				offset++;
			while ((offset < length) && (GetCharacterKind(snapshot[offset]) == 0))
				offset++;
			return offset;
		}

		/// <summary>
		/// Returns the offset of the start of the word before the caret.
		/// </summary>
		public int FindPreviousWordStart() {
			ITextSnapshot snapshot = this.CurrentSnapshot;
			int offset = this.selection.EndOffset;
			if (offset <= 0)
				return 0;
			while ((offset > 0) && (GetCharacterKind(snapshot[offset - 1]) == 0))
				offset--;
			if (offset == 0)
				return 0;
			int kind = GetCharacterKind(snapshot[offset - 1]);
			if (kind == 3)
				return offset - 1;
			while ((offset > 0) && (GetCharacterKind(snapshot[offset - 1]) == kind))
				offset--;
			return offset;
		}

		/// <summary>
		/// Returns the kind of a character for word moves: whitespace (0), word (1), punctuation (2) or line terminator (3).
		/// </summary>
		private static int GetCharacterKind(char c) {
			if ((c == '\n') || (c == '\r'))
				return 3;
			if (Char.IsWhiteSpace(c))
				return 0;
			return ((Char.IsLetterOrDigit(c) || (c == '_')) ? 1 : 2);
		}

		/// <summary>
		/// Returns the range of the word at the caret, or an empty range at the caret when there is none.
		/// </summary>
		public TextRange GetCurrentWordTextRange() {
			ITextSnapshot snapshot = this.CurrentSnapshot;
			int offset = this.selection.EndOffset;
			int start = offset, end = offset;
			while ((start > 0) && (GetCharacterKind(snapshot[start - 1]) == 1))
				start--;
			while ((end < snapshot.Length) && (GetCharacterKind(snapshot[end]) == 1))
				end++;
			return new TextRange(start, end);
		}

		#endregion

		#region Selection

		/// <summary>
		/// Gets whether selection-changed notifications are held back.
		/// </summary>
		public bool AreSelectionEventsSuspended {
			get { return (this.selectionEventSuspendCount > 0); }
		}

		/// <summary>
		/// Notes a change of the selection: moves the caret, scrolls it into view and raises <see cref="SelectionChanged"/> unless suspended.
		/// </summary>
		internal void NotifySelectionChanged() {
			if (this.AreSelectionEventsSuspended) {
				this.selectionChangedWhileSuspended = true;
				return;
			}
			this.UpdateCaretPosition();
			this.UpdateSelectionAdornment();
			if (this.ScrollToCaretOnSelectionChange)
				this.ScrollToCaret();

			EditorViewSelectionEventArgs e = new EditorViewSelectionEventArgs(this);
			EventHandler<EditorViewSelectionEventArgs> handler = this.SelectionChanged;
			if (handler != null)
				handler(this, e);
			this.SyntaxEditor.RaiseViewSelectionChangedEvent(e);
		}

		/// <summary>
		/// Resumes selection-changed notifications.
		/// </summary>
		/// <param name="raiseEventIfChanged">Whether to notify once now if the selection changed while suspended.</param>
		public void ResumeSelectionEvents(bool raiseEventIfChanged) {
			if (this.selectionEventSuspendCount > 0)
				this.selectionEventSuspendCount--;
			if ((this.selectionEventSuspendCount == 0) && (this.selectionChangedWhileSuspended)) {
				this.selectionChangedWhileSuspended = false;
				if (raiseEventIfChanged)
					this.NotifySelectionChanged();
				else
					this.UpdateCaretPosition();
			}
		}

		/// <summary>
		/// Suspends selection-changed notifications until <see cref="ResumeSelectionEvents"/>.
		/// </summary>
		public void SuspendSelectionEvents() {
			this.selectionEventSuspendCount++;
		}

		/// <summary>
		/// Gets or sets whether the view scrolls the caret into view whenever the selection changes.
		/// </summary>
		public bool ScrollToCaretOnSelectionChange {
			get { return ((this.flags & Flags.ScrollToCaretOnSelectionChange) != 0); }
			set { this.flags = (value ? this.flags | Flags.ScrollToCaretOnSelectionChange : this.flags & ~Flags.ScrollToCaretOnSelectionChange); }
		}

		/// <summary>
		/// Gets or sets the selected text; setting it replaces the selection.
		/// </summary>
		public string SelectedText {
			get {
				ITextSnapshot snapshot = this.CurrentSnapshot;
				IList<TextRange> ranges = this.selection.GetTextRanges();
				return String.Join("\n", ranges.Select(r => snapshot.GetSubstring(r.NormalizedTextRange)));
			}
			set { this.ReplaceSelectedText(TextChangeTypes.TextReplacement, value); }
		}

		/// <summary>
		/// Gets the selection.
		/// </summary>
		public IEditorViewSelection Selection {
			get { return this.selection; }
		}

		/// <summary>
		/// Gets whether a touch selection with a gripper is in progress.
		/// </summary>
		internal bool IsTouchSelecting {
			get { return (this.selectionState == SelectionState.SelectingViaStartSelectionGripper) || (this.selectionState == SelectionState.SelectingViaEndSelectionGripper); }
		}

		/// <summary>
		/// Starts a selection with the pointer at the pointer's location.
		/// </summary>
		public void StartMouseSelection(PointerRoutedEventArgs e) {
			Point point = this.TransformToTextArea(e.GetCurrentPoint(this).Position);
			TextPosition position = this.LocationToPosition(point);
			bool extend = (e.KeyModifiers & Windows.System.VirtualKeyModifiers.Shift) != 0;
			bool block = (e.KeyModifiers & Windows.System.VirtualKeyModifiers.Menu) != 0;
			this.selectionState = (block ? SelectionState.SelectingBlockCharacters : SelectionState.SelectingContinuousStreamCharacters);
			if (extend)
				this.selection.SelectRange(this.selection.StartPosition, position, block ? SelectionModes.Block : SelectionModes.ContinuousStream);
			else
				this.selection.SelectRange(position, position, block ? SelectionModes.Block : SelectionModes.ContinuousStream);
			this.IsMouseCaptured = this.CapturePointer(e.Pointer);
		}

		/// <summary>
		/// Starts a touch selection with one of the selection grippers.
		/// </summary>
		/// <param name="e">The pointer event that started it.</param>
		/// <param name="isForSelectionEnd">Whether the gripper of the selection end is used; otherwise, that of the start.</param>
		/// <param name="gripperOffset">The distance from the touch point to the point of the gripper that marks the selection end, which the drag keeps.</param>
		internal void StartTouchSelection(PointerRoutedEventArgs e, bool isForSelectionEnd, Point gripperOffset) {
			this.selectionState = (isForSelectionEnd ? SelectionState.SelectingViaEndSelectionGripper : SelectionState.SelectingViaStartSelectionGripper);
			this.touchGripperOffset = gripperOffset;
			// The dragged end becomes the caret end, so the other end stays the anchor
			if (!isForSelectionEnd)
				this.selection.SelectRange(this.selection.EndPosition, this.selection.StartPosition, this.selection.Mode);
			this.IsMouseCaptured = this.CapturePointer(e.Pointer);
		}

		/// <summary>
		/// Passes a pointer event of the view to the editor's <see cref="IEditorViewMouseInputEventSink"/> services, in
		/// the order the editor sorts them (open IntelliPrompt sessions first).
		/// </summary>
		/// <param name="notify">Calls the sink's method for the event.</param>
		private void NotifyMouseInputEventSinks(Action<IEditorViewMouseInputEventSink> notify) {
			foreach (IEditorViewMouseInputEventSink sink in this.SyntaxEditor.GetServices<IEditorViewMouseInputEventSink>(true))
				notify(sink);
		}

		/// <summary>
		/// Tells the mouse input sinks that the pointer rests over the view, when it has not moved for the hover time.
		/// </summary>
		/// <param name="timer">The timer.</param>
		private void ProcessUniversalTimerMouseHoverTick(UniversalTimer timer) {
			PointerRoutedEventArgs e = this.lastPointerMovedEventArgs;
			if (e != null)
				this.NotifyMouseInputEventSinks(sink => sink.NotifyMouseHover(this, e));
		}

		/// <summary>
		/// Tells the mouse input sinks that the pointer entered the view.
		/// </summary>
		protected override void OnPointerEntered(PointerRoutedEventArgs e) {
			base.OnPointerEntered(e);
			this.NotifyMouseInputEventSinks(sink => sink.NotifyMouseEnter(this, e));
		}

		/// <summary>
		/// Tells the mouse input sinks that the pointer left the view; no hover follows.
		/// </summary>
		protected override void OnPointerExited(PointerRoutedEventArgs e) {
			base.OnPointerExited(e);
			this.SyntaxEditor.UniversalTimer.Stop(UniversalTimer.EditorViewMouseHover);
			this.lastPointerMovedEventArgs = null;
			this.NotifyMouseInputEventSinks(sink => sink.NotifyMouseLeave(this, e));
		}

		/// <summary>
		/// Tells the mouse input sinks that the pointer wheel turned.
		/// </summary>
		protected override void OnPointerWheelChanged(PointerRoutedEventArgs e) {
			base.OnPointerWheelChanged(e);
			this.NotifyMouseInputEventSinks(sink => sink.NotifyMouseWheel(this, e));
		}

		/// <summary>
		/// Tells the mouse input sinks that the pointer moved, starts the hover time again, and extends a pointer selection to the pointer.
		/// </summary>
		protected override void OnPointerMoved(PointerRoutedEventArgs e) {
			base.OnPointerMoved(e);
			this.NotifyMouseInputEventSinks(sink => sink.NotifyMouseMove(this, e));
			this.lastPointerMovedEventArgs = e;
			this.SyntaxEditor.UniversalTimer.Start(UniversalTimer.EditorViewMouseHover, CompatibilityHelper.MouseHoverTime);
			if ((this.IsMouseCaptured) && (this.selectionState != SelectionState.None)) {
				Point point = e.GetCurrentPoint(this).Position;
				if (this.IsTouchSelecting)
					point = new Point(point.X + this.touchGripperOffset.X, point.Y + this.touchGripperOffset.Y);
				TextPosition position = this.LocationToPosition(this.TransformToTextArea(point));
				bool block = (this.selectionState == SelectionState.SelectingBlockCharacters) || (this.selectionState == SelectionState.SelectingBlockWords);
				this.selection.SelectRange(this.selection.StartPosition, position, block ? SelectionModes.Block : SelectionModes.ContinuousStream);
			}
		}

		/// <summary>
		/// Tells the mouse input sinks that the pointer was released, and ends a pointer selection.
		/// </summary>
		protected override void OnPointerReleased(PointerRoutedEventArgs e) {
			base.OnPointerReleased(e);
			this.NotifyMouseInputEventSinks(sink => sink.NotifyMouseUp(this, e));
			this.selectionState = SelectionState.None;
			if (this.IsMouseCaptured) {
				this.ReleasePointerCapture(e.Pointer);
				this.IsMouseCaptured = false;
			}
		}

		/// <summary>
		/// Tells the mouse input sinks that the pointer was pressed, and, unless one of them handled it, starts a
		/// pointer selection when the text area is pressed.
		/// </summary>
		protected override void OnPointerPressed(PointerRoutedEventArgs e) {
			base.OnPointerPressed(e);
			this.SyntaxEditor.UniversalTimer.Stop(UniversalTimer.EditorViewMouseHover);
			this.NotifyMouseInputEventSinks(sink => sink.NotifyMouseDown(this, e));
			if (e.Handled)
				return;
			this.Activate();
			this.StartMouseSelection(e);
			e.Handled = true;
		}

		/// <summary>
		/// Draws the selection on the highlight layer, behind the text: a block or continuous-stream shape over the view lines,
		/// filled with the active selection brush while the view has the focus and with the inactive one otherwise.
		/// </summary>
		private void UpdateSelectionAdornment() {
			if (this.selectionPath == null) {
				this.selectionPath = new Windows.UI.Xaml.Shapes.Path();
				AdornmentLayer.GetAdornmentLayer(this, AdornmentLayerDefinitions.Highlight).AddAdornment(this.selectionPath, new Point(0, 0), null, null);
			}
			this.EnsureTagAggregators();
			RenderingCacheData cacheData = this.SyntaxEditor.RenderingCache[this];
			this.selectionPath.Fill = (this.HasFocus ? cacheData.SelectionBackgroundActive : cacheData.SelectionBackgroundInactive);
			this.selectionPath.Data = (this.selection.Mode == SelectionModes.Block ? SpanGeometryBuilder.GetBlockGeometry(this, this.selection.PositionRange) : SpanGeometryBuilder.GetContinuousGeometry(this, this.selection, false));
		}

		/// <summary>
		/// Returns the position nearest to a point of the text area.
		/// </summary>
		internal TextPosition LocationToPosition(Point point) {
			IEditorViewLine viewLine = this.GetViewLineAtY(point.Y);
			if (viewLine == null)
				return (this.visibleViewLines.Count > 0 ? this.visibleViewLines[this.visibleViewLines.Count - 1].EndPosition : new TextPosition(0, 0));
			return viewLine.LocationToPosition(point.X, LocationToPositionAlgorithm.BestFit);
		}

		/// <summary>
		/// Returns the visible view line at a vertical location of the text area.
		/// </summary>
		internal IEditorViewLine GetViewLineAtY(double y) {
			foreach (IEditorViewLine viewLine in this.visibleViewLines) {
				if ((y >= viewLine.Bounds.Top) && (y < viewLine.Bounds.Bottom))
					return viewLine;
			}
			return null;
		}

		#endregion

		#region Caret

		/// <summary>
		/// Moves the caret adornment to the selection's end, showing it again for a full blink.
		/// </summary>
		internal void UpdateCaretPosition() {
			if (this.caretManager == null)
				return;
			this.caretManager.SetCaretPosition(this.selection.EndPosition);
			if ((this.IsActive) && (this.HasFocus) && (this.SyntaxEditor.Caret != null))
				this.SyntaxEditor.Caret.ResumeBlinking();
		}

		/// <summary>
		/// Shows the caret adornment while the editor's caret is in its visible blink phase and the view is active and focused.
		/// </summary>
		internal void UpdateCaretVisibility() {
			if (this.caretManager == null)
				return;
			ICaret caret = this.SyntaxEditor.Caret;
			this.caretManager.IsCaretVisible = (caret != null) && caret.IsVisible && this.IsActive && this.HasFocus;
		}

		#endregion

		#region IEditorView members

		/// <summary>
		/// Gets or sets the options of the search whose results are highlighted.
		/// </summary>
		public ISearchOptions HighlightedResultSearchOptions {
			get { return this.highlightedResultSearchOptions; }
			set {
				if (this.highlightedResultSearchOptions != value) {
					this.highlightedResultSearchOptions = value;
					EventHandler handler = this.HighlightedResultSearchOptionsChanged;
					if (handler != null)
						handler(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets the IntelliPrompt entry points of the view.
		/// </summary>
		public IEditorViewIntelliPrompt IntelliPrompt {
			get { return this; }
		}

		/// <summary>
		/// Gets or sets whether an incremental search is active in the view.
		/// </summary>
		public bool IsIncrementalSearchActive {
			get { return this.isIncrementalSearchActive; }
			set {
				if (this.isIncrementalSearchActive != value) {
					this.isIncrementalSearchActive = value;
					this.SyntaxEditor.RaiseViewIsIncrementalSearchActiveChangedEvent(this);
				}
			}
		}

		/// <summary>
		/// Gets the position finder of the view.
		/// </summary>
		public ITextPositionFinder PositionFinder {
			get { return this; }
		}

		/// <summary>
		/// Gets the scroller of the view.
		/// </summary>
		public IEditorViewScroller Scroller {
			get { return this; }
		}

		/// <summary>
		/// Gets the searcher of the view.
		/// </summary>
		public IEditorViewSearcher Searcher {
			get { return this; }
		}

		/// <summary>
		/// Gets the text change actions of the view.
		/// </summary>
		public IEditorViewTextChangeActions TextChangeActions {
			get { return this; }
		}

		/// <summary>
		/// Gets the types of tag the view's own taggers provide.
		/// </summary>
		public IEnumerable<Type> TagTypes {
			get { return new Type[] { typeof(IClassificationTag) }; }
		}

		/// <summary>
		/// Returns the view's own tagger for tags of type <typeparamref name="T"/>: the search result highlights.
		/// </summary>
		public ITagger<T> GetTagger<T>(ITextView view) where T : ITag {
			if ((view != this) || (typeof(T) != typeof(IClassificationTag)))
				return null;
			return this.Properties.GetOrCreateSingleton(typeof(SearchResultHighlightTagger), () => new SearchResultHighlightTagger(this)) as ITagger<T>;
		}

		/// <summary>
		/// Asks for a completion session at the caret.
		/// </summary>
		public void RequestCompletionSession() {
			this.ExecuteEditAction(new EditActions.RequestIntelliPromptCompletionSessionAction());
		}

		/// <summary>
		/// Executes an edit action against the view, recording it in the macro being recorded.
		/// </summary>
		/// <param name="action">The <see cref="IEditAction"/> to execute.</param>
		public void ExecuteEditAction(IEditAction action) {
			if (action == null)
				throw new ArgumentNullException("action");
			if (!action.CanExecute(this))
				return;
			MacroRecording macroRecording = this.SyntaxEditor.MacroRecording as MacroRecording;
			if (macroRecording != null)
				macroRecording.Record(action);
			action.Execute(this);
		}

		#endregion

		#region ITextPositionFinder

		/// <summary>
		/// Returns the position a number of characters from another, optionally crossing lines and entering virtual space.
		/// </summary>
		public TextPosition GetPositionForCharacterDelta(TextPosition position, int characterDelta, bool canMoveToOtherLines, bool allowVirtualSpace) {
			ITextSnapshot snapshot = this.CurrentSnapshot;
			int line = Math.Max(0, Math.Min(position.Line, snapshot.Lines.Count - 1));
			int character = position.Character;
			int lineLength = snapshot.Lines[line].Length;
			while (characterDelta != 0) {
				if (characterDelta > 0) {
					if ((character < lineLength) || (allowVirtualSpace && !canMoveToOtherLines))
						character++;
					else if (canMoveToOtherLines && (line < snapshot.Lines.Count - 1)) {
						line++;
						character = 0;
						lineLength = snapshot.Lines[line].Length;
					}
					else if (allowVirtualSpace)
						character++;
					else
						break;
					characterDelta--;
				}
				else {
					if (character > lineLength)
						character = (allowVirtualSpace ? character - 1 : lineLength);
					else if (character > 0)
						character--;
					else if (canMoveToOtherLines && (line > 0)) {
						line--;
						lineLength = snapshot.Lines[line].Length;
						character = lineLength;
					}
					else
						break;
					characterDelta++;
				}
			}
			return new TextPosition(line, character);
		}

		/// <summary>
		/// Returns the end of the line of a position.
		/// </summary>
		public TextPosition GetPositionForLineEnd(TextPosition position) {
			ITextSnapshot snapshot = this.CurrentSnapshot;
			int line = Math.Max(0, Math.Min(position.Line, snapshot.Lines.Count - 1));
			return new TextPosition(line, snapshot.Lines[line].Length);
		}

		/// <summary>
		/// Returns the position a number of view lines above or below another, at the same horizontal location;
		/// or, for a caret that a vertical move left, at the preferred horizontal location.
		/// </summary>
		public TextPosition GetPositionForLineDelta(TextPosition position, int lineDelta, bool usePreferredHorizontalLocation, bool allowVirtualSpace) {
			ITextSnapshot snapshot = this.CurrentSnapshot;
			allowVirtualSpace = allowVirtualSpace && this.SyntaxEditor.IsVirtualSpaceAtLineEndEnabled;
			bool usePreferred = usePreferredHorizontalLocation && (this.selection.PreferredHorizontalLocation >= 0) && (position == this.selection.PreferredHorizontalLocationPosition);
			TextPosition result;

			this.EnsureTagAggregators();
			IEditorViewLine viewLine = this.GetViewLine(position);
			if (viewLine != null) {
				// Laid out: the move goes by view lines (wrapped parts included) and keeps the pixel location
				double x = (usePreferred ? this.selection.PreferredHorizontalLocation : viewLine.GetCharacterBounds(position).Left);
				IEditorViewLine targetLine = viewLine;
				for (int step = Math.Sign(lineDelta), count = Math.Abs(lineDelta); count > 0; count--) {
					IEditorViewLine nextLine = this.GetViewLine(targetLine, step);
					if (nextLine == null)
						break;
					targetLine = nextLine;
				}
				result = targetLine.LocationToPosition(x, LocationToPositionAlgorithm.BestFit, allowVirtualSpace);
				if (usePreferredHorizontalLocation)
					this.selection.PreferredHorizontalLocation = x;
			}
			else {
				// Not laid out yet: the move goes by document lines and keeps the display column
				int column = (usePreferred ? (int)this.selection.PreferredHorizontalLocation : this.GetCharacterColumn(position));
				int line = Math.Max(0, Math.Min(position.Line + lineDelta, snapshot.Lines.Count - 1));
				result = new TextPosition(line, BlockSelectionCalculator.GetCharacterIndex(snapshot.Lines[line].Text, column, this.TabSize, false, allowVirtualSpace));
				if (usePreferredHorizontalLocation)
					this.selection.PreferredHorizontalLocation = column;
			}

			if (usePreferredHorizontalLocation)
				this.selection.PreferredHorizontalLocationPosition = result;
			return result;
		}

		#endregion

		#region IEditorViewScroller

		/// <summary>
		/// Scrolls the view so that the caret is visible.
		/// </summary>
		public void ScrollToCaret() {
			TextPosition caret = this.selection.EndPosition;
			int fullyVisible = Math.Max(1, this.visibleViewLinesReadOnly.FullyVisibleCount);
			if (caret.Line < this.firstVisiblePosition.Line)
				this.FirstVisiblePosition = new TextPosition(caret.Line, 0);
			else if (caret.Line >= this.firstVisiblePosition.Line + fullyVisible)
				this.FirstVisiblePosition = new TextPosition(caret.Line - fullyVisible + 1, 0);

			if (this.WordWrapMode == WordWrapMode.None) {
				IEditorViewLine viewLine = this.CurrentViewLine;
				if ((viewLine != null) && (this.textArea.ActualWidth > 0)) {
					TextBounds bounds = viewLine.GetCharacterBounds(caret);
					if (bounds.Left < this.firstVisibleX)
						this.FirstVisibleX = (int)bounds.Left;
					else if (bounds.Right > this.firstVisibleX + this.textArea.ActualWidth / this.TextAreaScale)
						this.FirstVisibleX = (int)(bounds.Right - this.textArea.ActualWidth / this.TextAreaScale);
				}
			}
		}

		/// <summary>
		/// Scrolls the view a number of lines up (negative) or down.
		/// </summary>
		public void ScrollVerticallyByLine(int lineDelta) {
			this.EnsureTagAggregators();
			IEditorViewLine viewLine = this.GetViewLine(this.firstVisiblePosition);
			if (viewLine != null) {
				// By view lines, so that the wrapped parts of a line scroll one by one
				for (int step = Math.Sign(lineDelta), count = Math.Abs(lineDelta); count > 0; count--) {
					IEditorViewLine nextLine = this.GetViewLine(viewLine, step);
					if (nextLine == null)
						break;
					viewLine = nextLine;
				}
				this.FirstVisiblePosition = viewLine.StartPosition;
			}
			else
				this.FirstVisiblePosition = new TextPosition(Math.Max(0, this.firstVisiblePosition.Line + lineDelta), 0);
		}

		#endregion

		#region IEditorViewSearcher

		/// <summary>
		/// Returns the range a search scope covers: the selection or the whole snapshot.
		/// </summary>
		internal TextSnapshotRange GetSearchScopeTextRange(EditorSearchScope scope) {
			if ((scope == EditorSearchScope.Selection) && (!this.selection.IsZeroLength))
				return new TextSnapshotRange(this.CurrentSnapshot, this.selection.TextRange.NormalizedTextRange);
			return this.CurrentSnapshot.SnapshotRange;
		}

		private TextRange GetSearchScope(ISearchOptions options) {
			IEditorSearchOptions editorOptions = options as IEditorSearchOptions;
			return this.GetSearchScopeTextRange(editorOptions != null ? editorOptions.Scope : EditorSearchScope.Document).TextRange.NormalizedTextRange;
		}

		/// <summary>
		/// Finds and highlights every match.
		/// </summary>
		public ISearchResultSet FindAll(ISearchOptions options) {
			if (options == null)
				throw new ArgumentNullException("options");
			ISearchResultSet resultSet = this.CurrentSnapshot.FindAll(options, new TextSnapshotRange(this.CurrentSnapshot, this.GetSearchScope(options)));
			this.SyntaxEditor.RaiseViewSearchEvent(this, resultSet);
			return resultSet;
		}

		/// <summary>
		/// Finds and selects the next match after (or before, when searching up) the selection.
		/// </summary>
		public ISearchResultSet FindNext(ISearchOptions options) {
			if (options == null)
				throw new ArgumentNullException("options");
			ISearchResultSet resultSet = this.FindNextCore(options, SearchOperationType.FindNext, this.selection.TextRange.NormalizedTextRange);
			this.SyntaxEditor.RaiseViewSearchEvent(this, resultSet);
			return resultSet;
		}

		private ISearchResultSet FindNextCore(ISearchOptions options, SearchOperationType operationType, TextRange excludedRange) {
			TextRange selectionRange = this.selection.TextRange.NormalizedTextRange;
			int startOffset = (options.SearchUp ? selectionRange.StartOffset : selectionRange.EndOffset);
			if (excludedRange.IsDeleted)
				startOffset = (options.SearchUp ? selectionRange.EndOffset : selectionRange.StartOffset);
			ISearchResult result = SearchNavigator.FindNext(this.CurrentSnapshot, options, this.GetSearchScope(options), startOffset, excludedRange);
			List<ISearchResult> results = new List<ISearchResult>();
			if (result != null) {
				results.Add(result);
				TextRange found = result.FindSnapshotRange.TextRange;
				this.selection.SelectRange(options.SearchUp ? new TextRange(found.EndOffset, found.StartOffset) : found);
			}
			return new QuaneniaSoftware.Text.Searching.Implementation.SearchResultSet(operationType, options, results);
		}

		/// <summary>
		/// Starts an incremental search in the view; while one is active, finds the next match of its text (the
		/// <see cref="HighlightedResultSearchOptions"/> that the incremental search keeps) after or before the selection.
		/// </summary>
		/// <param name="searchUp">Whether to search towards the document start.</param>
		/// <returns>The <see cref="ISearchResultSet"/> with the match found, if any.</returns>
		public ISearchResultSet FindNextIncremental(bool searchUp) {
			ISearchOptions options = this.HighlightedResultSearchOptions;
			if ((!this.IsIncrementalSearchActive) || (options == null) || (String.IsNullOrEmpty(options.FindText))) {
				this.IsIncrementalSearchActive = true;
				return new QuaneniaSoftware.Text.Searching.Implementation.SearchResultSet(SearchOperationType.FindNext, options ?? new QuaneniaSoftware.Text.Searching.Implementation.SearchOptions(), new ISearchResult[0]);
			}

			options = (ISearchOptions)options.Clone();
			options.SearchUp = searchUp;
			ISearchResultSet resultSet = this.FindNextCore(options, SearchOperationType.FindNext, this.selection.TextRange.NormalizedTextRange);
			this.SyntaxEditor.RaiseViewSearchEvent(this, resultSet);
			return resultSet;
		}

		/// <summary>
		/// Replaces every match in the scope.
		/// </summary>
		public ISearchResultSet ReplaceAll(ISearchOptions options) {
			if (options == null)
				throw new ArgumentNullException("options");
			ISearchResultSet resultSet = this.CurrentSnapshot.ReplaceAll(options, new TextSnapshotRange(this.CurrentSnapshot, this.GetSearchScope(options)));
			this.SyntaxEditor.RaiseViewSearchEvent(this, resultSet);
			return resultSet;
		}

		/// <summary>
		/// Replaces the selected match, if the selection holds one, then finds the next match.
		/// </summary>
		public ISearchResultSet ReplaceNext(ISearchOptions options) {
			if (options == null)
				throw new ArgumentNullException("options");
			List<ISearchResult> replaced = new List<ISearchResult>();
			TextRange selectionRange = this.selection.TextRange.NormalizedTextRange;
			if (selectionRange.Length > 0) {
				ISearchResultSet matches = this.CurrentSnapshot.FindAll(options, new TextSnapshotRange(this.CurrentSnapshot, selectionRange));
				ISearchResult match = matches.Results.FirstOrDefault(r => r.FindSnapshotRange.TextRange == selectionRange);
				if (match != null) {
					this.ReplaceSelectedText(TextChangeTypes.TextReplacement, match.ReplaceText ?? String.Empty);
					replaced.Add(match);
				}
			}
			ISearchResultSet next = this.FindNextCore(options, SearchOperationType.ReplaceNext, TextRange.Deleted);
			ISearchResultSet resultSet = new QuaneniaSoftware.Text.Searching.Implementation.SearchResultSet(SearchOperationType.ReplaceNext, options, replaced.Concat(next.Results));
			this.SyntaxEditor.RaiseViewSearchEvent(this, resultSet);
			return resultSet;
		}

		#endregion

		#region IEditorViewTextChangeActions

		/// <summary>
		/// Deletes the selected text (on each line of a block selection).
		/// </summary>
		public bool DeleteSelectedText(ITextChangeType type, ITextChangeOptions options) {
			return this.ReplaceSelectedText(type, String.Empty, options);
		}

		/// <summary>
		/// Puts text before and after the selection, keeping the original text selected.
		/// </summary>
		public bool InsertSurroundingText(string prefix, string suffix) {
			TextRange range = this.selection.TextRange.NormalizedTextRange;
			ITextChange change = this.CurrentSnapshot.CreateTextChange(TextChangeTypes.Typing, new EditorViewTextChangeOptions(this) { CheckReadOnly = true });
			if (!String.IsNullOrEmpty(prefix))
				change.InsertText(range.StartOffset, prefix);
			if (!String.IsNullOrEmpty(suffix))
				change.InsertText(range.EndOffset, suffix);
			int prefixLength = (prefix ?? String.Empty).Length;
			change.SelectionPositionRange = null;
			bool applied = change.Apply();
			if (applied)
				this.selection.SelectRange(range.StartOffset + prefixLength, range.Length);
			return applied;
		}

		/// <summary>
		/// Replaces the selected text, checking the document's read-only state.
		/// </summary>
		public bool ReplaceSelectedText(ITextChangeType type, string text) {
			return this.ReplaceSelectedText(type, text, new EditorViewTextChangeOptions(this) { CheckReadOnly = true });
		}

		/// <summary>
		/// Replaces the selected text (on each line of a block selection when the options allow), filling virtual
		/// space before the caret, and moves the caret after the inserted text.
		/// </summary>
		public bool ReplaceSelectedText(ITextChangeType type, string text, ITextChangeOptions options) {
			if (text == null)
				text = String.Empty;
			if (options == null)
				options = new EditorViewTextChangeOptions(this);
			EditorViewTextChangeOptions viewOptions = options as EditorViewTextChangeOptions;
			ITextSnapshot snapshot = this.CurrentSnapshot;
			ITextChange change = snapshot.CreateTextChange(type, options);

			if ((this.selection.Mode == SelectionModes.Block) && (viewOptions != null) && (viewOptions.CanApplyToBlockEdit || (text.Length == 0)) && (this.selection.PositionRange.Lines > 1)) {
				// Block edit: the text replaces the block's slice of each line
				TextPosition first = this.selection.FirstPosition;
				Range[] ranges = BlockSelectionCalculator.GetCharacterIndexRanges(snapshot, this.selection.StartPosition, this.selection.EndPosition, this.TabSize, true);
				int firstLine = Math.Min(this.selection.StartPosition.Line, this.selection.EndPosition.Line);
				int caretCharacter = 0;
				for (int index = ranges.Length - 1; index >= 0; index--) {
					ITextSnapshotLine line = snapshot.Lines[firstLine + index];
					Range range = ranges[index];
					if (viewOptions.BlockEditRangeAdjustFunc != null) {
						IEditorViewLine viewLine = this.GetViewLine(line.StartOffset);
						if (viewLine != null)
							range = viewOptions.BlockEditRangeAdjustFunc(viewLine, range);
					}
					int min = Math.Min(range.Min, line.Length);
					int max = Math.Min(range.Max, line.Length);
					string fill = ((text.Length > 0) && (range.Min > line.Length) ? new string(' ', range.Min - line.Length) : String.Empty);
					change.ReplaceText(line.StartOffset + min, max - min, fill + text);
					if (index == 0)
						caretCharacter = range.Min + text.Length;
				}
				TextPosition caret = new TextPosition(this.selection.EndPosition.Line, caretCharacter);
				TextPosition anchor = new TextPosition(this.selection.StartPosition.Line, caretCharacter);
				change.SelectionPositionRange = new TextPositionRange(anchor, caret);
				bool blockApplied = change.Apply();
				if (blockApplied)
					this.selection.SelectRange(anchor, caret, SelectionModes.Block);
				return blockApplied;
			}

			TextRange selectionRange = this.selection.TextRange.NormalizedTextRange;
			int blockIndentAmount = (type == TextChangeTypes.Enter ? snapshot.Lines[snapshot.OffsetToPosition(selectionRange.StartOffset).Line].IndentAmount : 0);
			string insertText = text;
			if ((text.Length > 0) && ((viewOptions == null) || viewOptions.VirtualCharacterFill) && this.selection.IsZeroLength)
				insertText = this.GetVirtualCharacterFillString(this.selection.EndPosition, true) + text;
			change.ReplaceText(selectionRange.StartOffset, selectionRange.Length, insertText);

			int insertEnd = selectionRange.StartOffset + insertText.Length;
			bool selectInserted = (viewOptions != null) && viewOptions.SelectInsertedText;
			bool retain = options.RetainSelection;
			bool applied = change.Apply();
			if (applied && (!retain)) {
				ITextSnapshot newSnapshot = this.SyntaxEditor.Document.CurrentSnapshot;
				if (newSnapshot != this.CurrentSnapshot)
					this.SetPendingSnapshot(newSnapshot, null);
				if (selectInserted)
					this.selection.SelectRange(selectionRange.StartOffset, insertText.Length);
				else
					this.selection.SelectRange(insertEnd, 0);
				if (type == TextChangeTypes.Enter)
					this.IndentNewLine(blockIndentAmount);
			}
			return applied;
		}

		/// <summary>
		/// Indents the line that a line break started, in the mode of the language's <see cref="IIndentProvider"/>
		/// (<see cref="IndentMode.Block"/> when the language has none): not at all, as the line the break was made in,
		/// or by the amount the provider returns for the line's first non-whitespace character. The caret goes after the indent.
		/// </summary>
		/// <param name="blockIndentAmount">The indent amount of the line the break was made in.</param>
		private void IndentNewLine(int blockIndentAmount) {
			IIndentProvider provider = (this.SyntaxEditor.Document.Language != null ? this.SyntaxEditor.Document.Language.GetIndentProvider() : null);
			IndentMode mode = (provider != null ? provider.Mode : IndentMode.Block);
			if (mode == IndentMode.None)
				return;

			ITextSnapshot snapshot = this.CurrentSnapshot;
			ITextSnapshotLine line = this.CurrentSnapshotLine;
			TextRange whitespaceRange = new TextRange(line.StartOffset, line.FirstNonWhitespaceCharacterOffset);
			int indentAmount = (mode == IndentMode.Smart ? provider.GetIndentAmount(new TextSnapshotOffset(snapshot, whitespaceRange.EndOffset), blockIndentAmount) : blockIndentAmount);
			string indentText = QuaneniaSoftware.Text.Utility.StringHelper.GetIndentText(this.SyntaxEditor.Document.AutoConvertTabsToSpaces, this.TabSize, indentAmount);
			if (indentText == snapshot.GetSubstring(whitespaceRange))
				return;

			ITextChange change = snapshot.CreateTextChange(TextChangeTypes.AutoIndent, new EditorViewTextChangeOptions(this) { CheckReadOnly = true });
			change.ReplaceText(whitespaceRange, indentText);
			TextPosition caret = new TextPosition(line.Index, indentText.Length);
			if (change.Apply())
				this.selection.SelectRange(caret, caret);
		}

		#endregion

	}
}
