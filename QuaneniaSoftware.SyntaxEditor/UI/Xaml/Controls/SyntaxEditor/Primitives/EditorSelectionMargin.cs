/*
 * Draws a colored bar in the margin beside each visible editor line whose save-point state is
 * saved or unsaved, and starts a mouse selection when the margin is pressed with the left button.
 * The constructor binds the margin's visibility to the editor's IsSelectionMarginVisible setting
 * and subscribes to the view's layout and margin-teardown events. Rendering runs on two paths:
 * after each text-area layout, and when the template's Canvas part changes size. Both paths call
 * RenderMargin, which first refreshes the background from the view's rendering cache. It then
 * reuses, adds or trims pooled Rectangle children so the pool holds one rectangle per marked line.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives 
{
		[Windows.UI.Xaml.TemplatePartAttribute(Name="PART_Presenter", Type=typeof(Windows.UI.Xaml.Controls.Canvas))]
		[Windows.UI.Xaml.TemplateVisualStateAttribute(Name="Normal", GroupName="CommonStates")]
		[Windows.UI.Xaml.TemplateVisualStateAttribute(Name="ReadOnly", GroupName="CommonStates")]
		public class EditorSelectionMargin : Windows.UI.Xaml.Controls.Control, QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.IEditorViewMargin, QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.ITextViewMargin, QuaneniaSoftware.Text.Utility.IOrderable, QuaneniaSoftware.Text.Utility.IKeyedObject
		{
			// Fields
			private const string PresenterPartName = "PART_Presenter";
			/// <summary>
			/// Cache version last applied, so CheckForAssetCacheUpdate reassigns Background only
			/// when the view's rendering cache reports a different version.
			/// </summary>
			private int assetCacheVersion;
			/// <summary>
			/// Canvas template part that hosts the mark rectangles; it stays null until
			/// OnApplyTemplate finds it, and while it is null layout events draw nothing.
			/// </summary>
			private Windows.UI.Xaml.Controls.Canvas customDrawElement;
			private IEditorView view;
			/// <summary>
			/// Pooled rectangles, also children of the Canvas, reused in order across renders:
			/// entry i marks the i-th marked visible line.
			/// </summary>
			private System.Collections.Generic.List<Windows.UI.Xaml.Shapes.Rectangle> markRectangles;
			// Methods
			public EditorSelectionMargin(IEditorView view)
			{
				if ((view == null))
				{
					throw new System.ArgumentNullException("view");
				}
				this.markRectangles = new System.Collections.Generic.List<Windows.UI.Xaml.Shapes.Rectangle>();
				this.view = view;
				this.DefaultStyleKey = typeof(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin);
				this.IsTabStop = false;
				this.IsHitTestVisible = true;
				QuaneniaSoftware.Compatibility.CompatibilityHelper.SetCursor(this, QuaneniaSoftware.Products.SyntaxEditor.CustomCursors.ReverseArrow);
				// One-way binding through a boolean-to-visibility converter; OnViewTextAreaLayout
				// skips rendering while the result is not Visible.
				Windows.UI.Xaml.Data.BindingOperations.SetBinding(this, Windows.UI.Xaml.UIElement.VisibilityProperty, QuaneniaSoftware.Compatibility.CompatibilityHelper.CreateBinding(view.SyntaxEditor, "IsSelectionMarginVisible", Windows.UI.Xaml.Data.BindingMode.OneWay, new QuaneniaSoftware.UI.Xaml.Data.BooleanToVisibilityConverter()));
				// Both subscriptions are removed again in OnViewMarginsDestroyed, so the view
				// stops calling this margin once its margins are torn down.
				view.MarginsDestroyed += new System.EventHandler(this.OnViewMarginsDestroyed);
				view.TextAreaLayout += new System.EventHandler<QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextViewTextAreaLayoutEventArgs>(this.OnViewTextAreaLayout);
			}
			private void CheckForAssetCacheUpdate()
			{
				QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation.RenderingCacheData cacheData;
				if ((this.view != null))
				{
					// Rendering cache data is looked up per view, so each view carries its own
					// version and background brush.
					cacheData = this.view.SyntaxEditor.RenderingCache[this.view];
					if ((cacheData.Version != this.assetCacheVersion))
					{
						this.assetCacheVersion = cacheData.Version;
						this.Background = cacheData.SelectionMarginBackground;
					}
				}
			}
			/// <summary>
			/// Mark widths depend on the Canvas width, so any size change of the Canvas triggers a
			/// full redraw.
			/// </summary>
			private void OnCustomDraw(object sender, Windows.UI.Xaml.SizeChangedEventArgs e)
			{
				this.RenderMargin(sender as Windows.UI.Xaml.Controls.Canvas);
			}
			private void OnViewMarginsDestroyed(object sender, System.EventArgs e)
			{
				this.view.MarginsDestroyed -= new System.EventHandler(this.OnViewMarginsDestroyed);
				this.view.TextAreaLayout -= new System.EventHandler<QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextViewTextAreaLayoutEventArgs>(this.OnViewTextAreaLayout);
			}
			private void OnViewTextAreaLayout(object sender, QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextViewTextAreaLayoutEventArgs e)
			{
				if ((this.customDrawElement != null) 
							&& (this.Visibility == Windows.UI.Xaml.Visibility.Visible))
				{
					this.RenderMargin(this.customDrawElement);
				}
				return;
			}
			/// <summary>
			/// Example: with visible lines A unsaved, B unchanged and C saved, and four pooled
			/// rectangles, rectangle 0 takes A's brush and top, rectangle 1 takes C's, and the
			/// trailing loop removes rectangles 2 and 3.
			/// </summary>
			private void RenderMargin(Windows.UI.Xaml.Controls.Canvas drawingContext)
			{
				// Runs before the null check, so the background is kept current even when there is
				// no Canvas to draw on.
				this.CheckForAssetCacheUpdate();
				if ((drawingContext == null))
				{
					return;
				}
				// Left empty and computed only when the first marked line is found, so a render
				// with no marks does no coordinate transforms.
				System.Nullable<Windows.Foundation.Point> origin = new System.Nullable<Windows.Foundation.Point>();
				IEditorViewLineCollection viewLines = this.view.VisibleViewLines;
				QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.IHighlightingStyleRegistry styleRegistry = this.view.HighlightingStyleRegistry;
				// Each brush is resolved at most once per render while it is non-null. A registry
				// style's Background takes precedence, and the dependency property is used when
				// the registry or the style is missing.
				Windows.UI.Xaml.Media.Brush savedBrush = null;
				Windows.UI.Xaml.Media.Brush unsavedBrush = null;
				int rectangleIndex = 0;
				foreach (IEditorViewLine viewLine in viewLines)
				{
					// Any other save-point change type leaves the brush null, so that line gets no
					// rectangle and consumes no pool slot.
					Windows.UI.Xaml.Media.Brush markBrush = null;
					switch (viewLine.SavePointChangeType)
					{
						case QuaneniaSoftware.Text.Undo.SavePointChangeType.Saved:
						{
							if ((savedBrush == null))
							{
								QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.IHighlightingStyle savedStyle = ((styleRegistry == null) ? null : styleRegistry[DisplayItemClassificationTypes.SavedChangesMark]);
								savedBrush = ((savedStyle == null) ? this.SavedChangesMarkBrush : savedStyle.Background);
							}
							markBrush = savedBrush;
							break;
						}
						case QuaneniaSoftware.Text.Undo.SavePointChangeType.Unsaved:
						{
							if ((unsavedBrush == null))
							{
								QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.IHighlightingStyle unsavedStyle = ((styleRegistry == null) ? null : styleRegistry[DisplayItemClassificationTypes.UnsavedChangesMark]);
								unsavedBrush = ((unsavedStyle == null) ? this.UnsavedChangesMarkBrush : unsavedStyle.Background);
							}
							markBrush = unsavedBrush;
							break;
						}
					}
					if ((markBrush != null))
					{
						Windows.UI.Xaml.Shapes.Rectangle markRectangle;
						if ((rectangleIndex < this.markRectangles.Count))
						{
							markRectangle = this.markRectangles[rectangleIndex];
						}
						else
						{
							// New rectangles join both the pool and the Canvas, which keeps the
							// two in step, and are placed 1 unit from the left edge.
							markRectangle = new Windows.UI.Xaml.Shapes.Rectangle();
							this.markRectangles.Add(markRectangle);
							drawingContext.Children.Add(markRectangle);
							Windows.UI.Xaml.Controls.Canvas.SetLeft(markRectangle, 1.0);
						}
						rectangleIndex = (rectangleIndex + 1);
						markRectangle.Fill = markBrush;
						if (!origin.HasValue)
						{
							// Maps the text area's origin into view coordinates and then into the
							// Canvas; the resulting Y is added to each line's Bounds.Top.
							origin = this.view.TransformFromTextArea(new Windows.Foundation.Point());
							origin = QuaneniaSoftware.Compatibility.GeneralTransformExtensions.Transform(QuaneniaSoftware.Compatibility.CompatibilityHelper.TransformToDescendant(this.view.VisualElement, this.customDrawElement), origin.Value);
						}
						Windows.Foundation.Rect bounds = viewLine.Bounds;
						Windows.UI.Xaml.Controls.Canvas.SetTop(markRectangle, (origin.Value.Y + bounds.Top));
						// Leaves a 1-unit gutter on each side: a 12-wide Canvas gives width 10. A
						// Canvas narrower than 3 still gets width 1.
						markRectangle.Width = System.Math.Max(1.0, (this.customDrawElement.RenderSize.Width - 2.0));
						markRectangle.Height = bounds.Height;
					}
				}
				// Removing at the same index shifts later items down, so the loop ends when the
				// pool shrinks to the number of rectangles used this render.
				while ((rectangleIndex < this.markRectangles.Count))
				{
					Windows.UI.Xaml.Shapes.Rectangle unusedRectangle = this.markRectangles[rectangleIndex];
					this.markRectangles.RemoveAt(rectangleIndex);
					drawingContext.Children.Remove(unusedRectangle);
				}
			}
			protected override void OnApplyTemplate()
			{
				base.OnApplyTemplate();
				// Detaches the handler from the previous Canvas when the template is reapplied, so
				// the old part no longer triggers renders.
				if ((this.customDrawElement != null))
				{
					this.customDrawElement.SizeChanged -= new Windows.UI.Xaml.SizeChangedEventHandler(this.OnCustomDraw);
				}
				this.customDrawElement = (this.GetTemplateChild("PART_Presenter") as Windows.UI.Xaml.Controls.Canvas);
				if ((this.customDrawElement != null))
				{
					this.customDrawElement.SizeChanged += new Windows.UI.Xaml.SizeChangedEventHandler(this.OnCustomDraw);
				}
				return;
			}
			protected override void OnPointerPressed(Windows.UI.Xaml.Input.PointerRoutedEventArgs e)
			{
				if ((e == null))
				{
					throw new System.ArgumentNullException("e");
				}
				// Presses without the left button return before base handling and never start a
				// selection.
				if ((e.GetCurrentPoint(this).Properties.IsLeftButtonPressed == false))
				{
					return;
				}
				base.OnPointerPressed(e);
				// The base handler may mark the event handled, and in that case no selection is
				// started.
				if ((e.Handled == false))
				{
					this.view.StartMouseSelection(e);
				}
				return;
			}
			// Properties
			public virtual System.Collections.Generic.IEnumerable<QuaneniaSoftware.Text.Utility.Ordering> Orderings
			{
				get
				{
					QuaneniaSoftware.Text.Utility.Ordering[] orderings;
					orderings = new QuaneniaSoftware.Text.Utility.Ordering[1];
					// Asks to be placed before the margin whose key is "Outlining".
					orderings[0] = new QuaneniaSoftware.Text.Utility.Ordering("Outlining", QuaneniaSoftware.Text.Utility.OrderPlacement.Before);
					return orderings;
				}
			}
			public virtual QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement Placement
			{
				get
				{
					return QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.EditorViewMarginPlacement.ScrollableLeft;
				}
			}
			public Windows.UI.Xaml.Media.Brush SavedChangesMarkBrush
			{
				get
				{
					return (Windows.UI.Xaml.Media.Brush)this.GetValue(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin.SavedChangesMarkBrushProperty);
				}
				set
				{
					this.SetValue(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin.SavedChangesMarkBrushProperty, value);
				}
			}
			public Windows.UI.Xaml.Media.Brush UnsavedChangesMarkBrush
			{
				get
				{
					return (Windows.UI.Xaml.Media.Brush)this.GetValue(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin.UnsavedChangesMarkBrushProperty);
				}
				set
				{
					this.SetValue(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin.UnsavedChangesMarkBrushProperty, value);
				}
			}
			public Windows.UI.Xaml.FrameworkElement VisualElement
			{
				get
				{
					return this;
				}
			}
			// Explicit Interface Implementations
			string QuaneniaSoftware.Text.Utility.IKeyedObject.Key
			{
				get
				{
					return "Selection";
				}
			}
			// Fields
			public static readonly Windows.UI.Xaml.DependencyProperty SavedChangesMarkBrushProperty = Windows.UI.Xaml.DependencyProperty.Register("SavedChangesMarkBrush", typeof(Windows.UI.Xaml.Media.Brush), typeof(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin), new QuaneniaSoftware.Compatibility.FrameworkPropertyMetadata(QuaneniaSoftware.Compatibility.CompatibilityHelper.CreateSolidColorBrush(Windows.UI.Color.FromArgb(255, 108, 226, 108))));
			public static readonly Windows.UI.Xaml.DependencyProperty UnsavedChangesMarkBrushProperty = Windows.UI.Xaml.DependencyProperty.Register("UnsavedChangesMarkBrush", typeof(Windows.UI.Xaml.Media.Brush), typeof(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives.EditorSelectionMargin), new QuaneniaSoftware.Compatibility.FrameworkPropertyMetadata(QuaneniaSoftware.Compatibility.CompatibilityHelper.CreateSolidColorBrush(Windows.UI.Color.FromArgb(255, 255, 238, 98))));
		}
}
