namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives {

	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using Windows.Foundation;
	using Windows.UI.Text;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Data;
	using Windows.UI.Xaml.Input;
	using Windows.UI.Xaml.Media;
	using QuaneniaSoftware.Compatibility;
	using QuaneniaSoftware.Products.SyntaxEditor;
	using QuaneniaSoftware.Text;
	using QuaneniaSoftware.Text.Utility;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins;
	using QuaneniaSoftware.UI.Xaml.Data;

	/// <summary>
	/// Provides the base implementation for a margin that displays line numbers in a <see cref="SyntaxEditor"/> control.
	/// </summary>
	[TemplatePart(Name = TextLineNumberMarginBase.PresenterPartName, Type = typeof(Canvas))]
	[TemplateVisualState(GroupName = "CommonStates", Name = "Normal")]
	[TemplateVisualState(GroupName = "CommonStates", Name = "ReadOnly")]
	public abstract class TextLineNumberMarginBase : Control {

		private const string PresenterPartName = "PART_Presenter";

		private int assetCacheVersion = 0;
		private Canvas customDrawElement;
		private List<TextBlock> lineNumberTextBlocks = new List<TextBlock>();
		private ITextView view;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextLineNumberMarginBase"/> class.
		/// </summary>
		/// <param name="view">The view to which the margin belongs.</param>
		protected TextLineNumberMarginBase(ITextView view) {
			if (view == null) throw new ArgumentNullException("view");

			this.view = view;

			view.MarginsDestroyed += this.OnViewMarginsDestroyed;
			view.TextAreaLayout += this.OnViewTextAreaLayout;
		}

		/// <summary>
		/// Checks for an update to the asset cache.
		/// </summary>
		private void CheckForAssetCacheUpdate() {
			if (this.View != null) {
				var data = View.SyntaxEditor.RenderingCache[View];
				if (this.assetCacheVersion != data.Version) {
					assetCacheVersion = data.Version;
					this.Background = data.LineNumberMarginBackground;
					this.FontFamily = data.LineNumberMarginFontFamily;
					this.FontSize = data.LineNumberMarginFontSize;
					this.Foreground = data.LineNumberMarginForeground;
				}
			}
		}
		
		/// <summary>
		/// Performs processing necessary when the width changes because of a potential change in maximum number of digits.
		/// </summary>
		internal void CheckForWidthChange() {
			if ((this.customDrawElement != null) && (this.Visibility == Visibility.Visible)) {
				this.CheckForAssetCacheUpdate();
				// Width is sized to the digit count of the total line count, so it changes only
				// when that count gains or loses a digit, e.g. 99 to 100 lines grows from two to
				// three digits.
				int digitCount = this.view.CurrentSnapshot.Lines.Count.ToString(CultureInfo.CurrentCulture).Length;
				TypefaceEx typeface = new TypefaceEx(this.FontFamily, this.FontStyle, this.FontWeight, this.FontStretch);
				double fontSize = this.FontSize;
				// Zeros of that count are measured as a representative width for any number with
				// that many digits.
				FormattedText formattedText = new FormattedText(new String('0', digitCount), CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeface, fontSize, this.Foreground);
				// Rounded up to whole pixels so equal widths compare equal and MinWidth is not
				// reassigned each layout.
				double maxWidth = Math.Ceiling(formattedText.WidthIncludingTrailingWhitespace);

				if (this.customDrawElement.MinWidth != maxWidth) {
					this.customDrawElement.MinWidth = maxWidth;
				}
			}
		}

		/// <summary>
		/// Called when custom drawing occurs.
		/// </summary>
		/// <param name="sender">The sending object.</param>
		/// <param name="e">The <see cref="SizeChangedEventArgs"/> instance containing the event data.</param>
		private void OnCustomDraw(object sender, SizeChangedEventArgs e) {
			this.RenderMargin(sender as Canvas);
		}
		
		/// <summary>
		/// Called when the view's margins are destroyed.
		/// </summary>
		/// <param name="sender">The sending object.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void OnViewMarginsDestroyed(object sender, EventArgs e) {
			this.view.MarginsDestroyed -= this.OnViewMarginsDestroyed;
			this.view.TextAreaLayout -= this.OnViewTextAreaLayout;
		}

		/// <summary>
		/// Called when the view's text area has been laid out.
		/// </summary>
		/// <param name="sender">The sending object.</param>
		/// <param name="e">A <see cref="TextViewTextAreaLayoutEventArgs"/> that contains the event data.</param>
		private void OnViewTextAreaLayout(object sender, TextViewTextAreaLayoutEventArgs e) {
			if ((this.customDrawElement != null) && (this.Visibility == Visibility.Visible)) {
				// Check for width change
				this.CheckForWidthChange();
				
				// Render
				this.RenderMargin(customDrawElement);
			}
		}

		/// <summary>
		/// Renders the margin.
		/// </summary>
		/// <param name="drawingContext">The <see cref="Canvas"/> on which to draw.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		private void RenderMargin(Canvas drawingContext) {
			this.CheckForAssetCacheUpdate();

			if (drawingContext == null)
				return;

			// A printer view keeps the first set of text blocks it rendered and is never redrawn.
			if ((this.view is IPrinterView) && (lineNumberTextBlocks.Count > 0))
				return;

			Point? viewToMarginOffset = null;
			double baselineOffset = double.NaN;
			
			ITextViewLineCollection viewLines = this.view.VisibleViewLines;
			int textBlockIndex = 0;
			double marginWidth = drawingContext.ActualWidth;
			Brush foreground = this.Foreground;
			foreach (ITextViewLine viewLine in viewLines) {
				// Only the first segment of a word-wrapped line gets a number; continuation
				// segments are skipped.
				if (viewLine.WordWrapIndex == 0) {
					TextPosition position = this.view.OffsetToPosition(viewLine.TextRange.StartOffset);
					string lineNumber = (position.Line + 1).ToString(CultureInfo.CurrentCulture);
					
					TextBlock textBlock;
					// Text blocks are reused in order by index; only when the visible count
					// exceeds the pool is a new one created and added to the canvas.
					if (textBlockIndex++ < lineNumberTextBlocks.Count) {
						textBlock = lineNumberTextBlocks[textBlockIndex - 1];
						if (textBlock.Foreground != foreground)
							textBlock.Foreground = foreground;
					} else {
						textBlock = new TextBlock() { Foreground = foreground, TextAlignment = TextAlignment.Right };
						lineNumberTextBlocks.Add(textBlock);
						drawingContext.Children.Add(textBlock);
						TextOptions.SetTextFormattingMode(textBlock, TextOptions.GetTextFormattingMode(this));
					}
				
					textBlock.Text = lineNumber;

					// Calculate shared values
					if (double.IsNaN(baselineOffset)) {
						viewToMarginOffset = this.view.TransformFromTextArea(new Point(0, 0));
						viewToMarginOffset = CompatibilityHelper.TransformToDescendant(this.view.VisualElement, customDrawElement).Transform(viewToMarginOffset.Value);

						// An unbounded measure is needed so BaselineOffset is valid before layout
						// has run on a fresh block.
						textBlock.Measure(new Size(Double.MaxValue, Double.MaxValue));
						baselineOffset = textBlock.BaselineOffset;
					}

					// Set size
					textBlock.Width = marginWidth;

					// Adjust vertically
					double top = viewToMarginOffset.Value.Y + viewLine.Bounds.Top + viewLine.Baseline - baselineOffset;
					Canvas.SetTop(textBlock, top);
				}
			}

			// Surplus blocks from a previous render with more visible lines are removed from both
			// the pool and the canvas.
			while (textBlockIndex < lineNumberTextBlocks.Count) {
				TextBlock textBlock = lineNumberTextBlocks[textBlockIndex];
				lineNumberTextBlocks.RemoveAt(textBlockIndex);
				drawingContext.Children.Remove(textBlock);
			}
		}

		/// <summary>
		/// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();

			if (this.customDrawElement != null) {
				this.customDrawElement.SizeChanged -= OnCustomDraw;
			}

			this.customDrawElement = this.GetTemplateChild(TextLineNumberMarginBase.PresenterPartName) as Canvas;
			if (this.customDrawElement != null) {
				this.customDrawElement.SizeChanged += OnCustomDraw;
			}
		}

		/// <summary>
		/// Gets the view for this margin.
		/// </summary>
		/// <value>The <see cref="ITextView"/> for this margin.</value>
		protected ITextView View {
			get { return this.view; }
		}

		#region ITextViewMargin Members

		/// <summary>
		/// Gets a reference to the visual element that represents the margin.
		/// </summary>
		/// <value>The <see cref="FrameworkElement"/> that represents the margin.</value>
		public FrameworkElement VisualElement {
			get { return this; }
		}

		#endregion	// ITextViewMargin Members

	}

	/// <summary>
	/// Represents a text margin control that displays line numbers.
	/// </summary>
	public class EditorLineNumberMargin : TextLineNumberMarginBase, IEditorViewMargin {

		/// <summary>
		/// Initializes a new instance of the <see cref="EditorLineNumberMargin"/> class.
		/// </summary>
		/// <param name="view">The view that owns the margin.</param>
		public EditorLineNumberMargin(IEditorView view)
			: base(view) {
			if (view == null) throw new ArgumentNullException("view");

			this.DefaultStyleKey = typeof(EditorLineNumberMargin);
			this.IsTabStop = false;
			this.IsHitTestVisible = true;

			CompatibilityHelper.SetCursor(this, CustomCursors.ReverseArrow);

			BindingOperations.SetBinding(this, VisibilityProperty, CompatibilityHelper.CreateBinding(view.SyntaxEditor, "IsLineNumberMarginVisible", BindingMode.OneWay, new BooleanToVisibilityConverter()));
		}

		/// <summary>
		/// Raises the <see cref="UIElement.PointerPressed"/> event.
		/// </summary>
		/// <param name="e">The arguments for the event.</param>
		protected override void OnPointerPressed(PointerRoutedEventArgs e) {
			if (e == null) throw new ArgumentNullException("e");

			// Only a left-button press starts a selection; other presses are ignored before the
			// base handler runs.
			if (!e.GetCurrentPoint(this).Properties.IsLeftButtonPressed)
				return;

			// Call the base implementation
			base.OnPointerPressed(e);

			// Start a mouse selection if the event was not already handled
			if (e.Handled == false) {
				IEditorView editorView = this.View as IEditorView;
				if (editorView != null)
					editorView.StartMouseSelection(e);
			}
		}

		/// <summary>
		/// Gets the key that identifies this item.
		/// </summary>
		/// <value>The key that identifies this item.</value>
		string IKeyedObject.Key {
			get { return "Line Number"; }
		}

		/// <summary>
		/// Gets the ordering data for this item.
		/// </summary>
		/// <returns>An enumerable collection of <see cref="Ordering"/> instances.</returns>
		public virtual IEnumerable<Ordering> Orderings {
			get { return new Ordering[] { new Ordering("Selection"), new Ordering("Outlining") }; }
		}

		/// <summary>
		/// Gets the placement of the margin.
		/// </summary>
		/// <value>The <see cref="EditorViewMarginPlacement"/> describing the margin's placement in the display.</value>
		public virtual EditorViewMarginPlacement Placement {
			get { return EditorViewMarginPlacement.ScrollableLeft; }
		}

	}
}
