using Windows.Devices.Input;
using Windows.Foundation;
using Windows.UI.Core;
using Windows.UI.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {
	/// <summary>
	/// Manages scroll bars for a <see cref="EditorView" />.
	/// </summary>
	internal class EditorViewScrollBarManager {
		
		private double manipulationLineHeight;
		private double manipulationStartHorizontalScrollBarValue;
		private double manipulationStartVerticalScrollBarValue;
		private ScrollBar horizontalScrollBar;
		private bool ignoreScroll;
		private ScrollBar verticalScrollBar;
		private Primitives.EditorView view;

		/// <summary>
		/// Initializes a new instance of the <see cref="EditorViewScrollBarManager"/> class, which follows the
		/// touch manipulations of the view.
		/// </summary>
		/// <param name="view">The view whose scroll bars are managed.</param>
		internal EditorViewScrollBarManager(Primitives.EditorView view) {
			this.view = view;
			this.view.ManipulationMode = ManipulationModes.TranslateX | ManipulationModes.TranslateY | ManipulationModes.System;
			this.view.ManipulationStarting += this.OnViewManipulationStarting;
			this.view.ManipulationDelta += this.OnViewManipulationDelta;
			this.view.ManipulationCompleted += this.OnViewManipulationCompleted;
		}
		
		/// <summary>
		/// Called to create a new horizontal scroll bar.
		/// </summary>
		internal ScrollBar CreateHorizontalScrollBar() {
			if (this.horizontalScrollBar == null) {
				this.horizontalScrollBar = new ScrollBar() { 
					Orientation = Orientation.Horizontal,
					SmallChange = 1f
				};
				// Scroll bars start in the mouse indicator mode; touch manipulation switches them
				// to the touch indicator only while dragging.
				this.horizontalScrollBar.IndicatorMode = ScrollingIndicatorMode.MouseIndicator;

				// Add event handlers
				this.horizontalScrollBar.Scroll += new ScrollEventHandler(this.OnHorizontalScrollBarScroll);
			}
			return this.horizontalScrollBar;
		}

		/// <summary>
		/// Called to create a new vertical scroll bar.
		/// </summary>
		internal ScrollBar CreateVerticalScrollBar() {
			if (this.verticalScrollBar == null) {
				this.verticalScrollBar = new ScrollBar() { 
					Orientation = Orientation.Vertical,
					SmallChange = 1f
				};
				this.verticalScrollBar.IndicatorMode = ScrollingIndicatorMode.MouseIndicator;

				// Add event handlers
				this.verticalScrollBar.Scroll += new ScrollEventHandler(this.OnVerticalScrollBarScroll);
			}
			return this.verticalScrollBar;
		}

		/// <summary>
		/// Returns the <see cref="Visibility" /> instance that should be used for the specified <see cref="ScrollBarVisibility" /> instance.
		/// </summary>
		/// <param name="scrollBarVisibility">The <see cref="ScrollBarVisibility" />.</param>
		private static Visibility GetResolvedVisibility(ScrollBarVisibility scrollBarVisibility) {
			switch (scrollBarVisibility) {
				case ScrollBarVisibility.Disabled:
				case ScrollBarVisibility.Hidden:
					return Visibility.Collapsed;
				default:
					return Visibility.Visible;
			}
		}

		/// <summary>
		/// Gets the maximum value for the horizontal scroll bar.
		/// </summary>
		internal int HorizontalScrollBarMaximum {
			get { return (this.horizontalScrollBar == null) ? 0 : (int)this.horizontalScrollBar.Maximum; }
		}

		/// <summary>
		/// Notifies scroll bar manager that scroll bar UI has changed.
		/// </summary>
		internal void NotifyScrollBarUIChanged() {
			if (!this.view.SyntaxEditor.IsMultiLine) {
				// Update the horizontal scroll bar
				this.horizontalScrollBar.Value = 0f;
				UIElement horizontalContainerElement = this.horizontalScrollBar.Parent as UIElement;
				if (horizontalContainerElement != null) horizontalContainerElement.Visibility = Visibility.Collapsed;

				// Update the vertical scroll bar
				this.verticalScrollBar.Value = 0f;
				UIElement verticalContainerElement = this.verticalScrollBar.Parent as UIElement;
				if (verticalContainerElement != null) verticalContainerElement.Visibility = Visibility.Collapsed;
			}

			else if (this.view.SyntaxEditor.IsWordWrapEnabled) {
				// Word wrap is enabled so the horizontal scroll bar is only enabled when no tray template is set
				this.horizontalScrollBar.Value = 0f;
				// With word wrap the horizontal bar is disabled when a tray template is set; its
				// container is then collapsed only while the bar remains enabled.
				this.horizontalScrollBar.IsEnabled = (this.view.SyntaxEditor.ScrollBarTrayLeftTemplate == null) && (this.view.SyntaxEditor.ScrollBarTrayRightTemplate == null);

				UIElement horizontalContainerElement = this.horizontalScrollBar.Parent as UIElement;
				if (horizontalContainerElement != null) horizontalContainerElement.Visibility = (this.horizontalScrollBar.IsEnabled ? 
					Visibility.Collapsed : 
					EditorViewScrollBarManager.GetResolvedVisibility(this.view.SyntaxEditor.HorizontalScrollBarVisibility)
				);
				UIElement verticalContainerElement = this.verticalScrollBar.Parent as UIElement;
				if (verticalContainerElement != null) verticalContainerElement.Visibility = EditorViewScrollBarManager.GetResolvedVisibility(this.view.SyntaxEditor.VerticalScrollBarVisibility);
			}

			else {
				// Ensure the horizontal scroll bar is enabled
				this.horizontalScrollBar.IsEnabled = true;

				// Configure settings based on editor scroll bar visibility
				UIElement horizontalContainerElement = this.horizontalScrollBar.Parent as UIElement;
				if (horizontalContainerElement != null) horizontalContainerElement.Visibility = EditorViewScrollBarManager.GetResolvedVisibility(this.view.SyntaxEditor.HorizontalScrollBarVisibility);
				UIElement verticalContainerElement = this.verticalScrollBar.Parent as UIElement;
				if (verticalContainerElement != null) verticalContainerElement.Visibility = EditorViewScrollBarManager.GetResolvedVisibility(this.view.SyntaxEditor.VerticalScrollBarVisibility);
			}
		}

		/// <summary>
		/// Called when the horizontal scroll bar is scrolled.
		/// </summary>
		/// <param name="sender">The event sender object.</param>
		/// <param name="e">The event arguments.</param>
		private void OnHorizontalScrollBarScroll(object sender, ScrollEventArgs e) {
			// While a value is being set programmatically, the scroll event it raises must not
			// feed back into the view.
			if (this.ignoreScroll) return;

			int firstVisibleX = (int)e.NewValue;
			if (this.view.FirstVisibleX != firstVisibleX) this.view.FirstVisibleX = firstVisibleX;
		}

		/// <summary>
		/// Called when the vertical scroll bar is scrolled.
		/// </summary>
		/// <param name="sender">The event sender object.</param>
		/// <param name="e">The event arguments.</param>
		private void OnVerticalScrollBarScroll(object sender, ScrollEventArgs e) {
			if (this.ignoreScroll) return;

			switch (e.ScrollEventType) {
				case ScrollEventType.LargeDecrement:
					// A page moves one line less than the fully visible count, so one line of
					// context stays on screen; with one visible line this is a zero move.
					this.view.Scroller.ScrollVerticallyByLine(-(this.view.VisibleViewLines.FullyVisibleCount - 1)); 
					break;
				case ScrollEventType.LargeIncrement:
					this.view.Scroller.ScrollVerticallyByLine(this.view.VisibleViewLines.FullyVisibleCount - 1); 
					break;
				case ScrollEventType.SmallDecrement:
					this.view.Scroller.ScrollVerticallyByLine(-(int)this.verticalScrollBar.SmallChange); 
					break;
				case ScrollEventType.SmallIncrement:
					this.view.Scroller.ScrollVerticallyByLine((int)this.verticalScrollBar.SmallChange); 
					break;
				default:
					// Thumb drags and other absolute moves map the bar value back to a text
					// position: an offset under word wrap, otherwise a line number.
					QuaneniaSoftware.Text.TextPosition firstVisiblePosition = this.VerticalScrollBarValueToPosition((int)e.NewValue);
					if (this.view.FirstVisiblePosition != firstVisiblePosition) this.view.FirstVisiblePosition = firstVisiblePosition;
					break;
			}
		}
		
		/// <summary>
		/// Called when the view manipulation completes.
		/// </summary>
		/// <param name="sender">The event sender object.</param>
		/// <param name="e">The event arguments.</param>
		private void OnViewManipulationCompleted(object sender, ManipulationCompletedRoutedEventArgs e) {
			// Avoid handling mouse
			if ((e != null) && (e.PointerDeviceType != PointerDeviceType.Mouse)) {

				// Ensure both scroll bars exist
				if ((this.horizontalScrollBar != null) && (this.verticalScrollBar != null)) {

					// Return scroll bars to the mouse indicator mode
					this.horizontalScrollBar.IndicatorMode = ScrollingIndicatorMode.MouseIndicator;
					this.verticalScrollBar.IndicatorMode = ScrollingIndicatorMode.MouseIndicator;

					// Mark as handled so this event is not raised as it bubbles up
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Called when the view is being manipulated.
		/// </summary>
		/// <param name="sender">The event sender object.</param>
		/// <param name="e">The event arguments.</param>
		private void OnViewManipulationDelta(object sender, ManipulationDeltaRoutedEventArgs e) {
			// Only non-mouse, unhandled drags without pinch scaling scroll the view; a scale of
			// exactly 1 means no zoom in this step.
			if ((e != null) && (!e.Handled) && (e.PointerDeviceType != PointerDeviceType.Mouse) && (this.horizontalScrollBar != null) && (this.verticalScrollBar != null) && (e.Delta.Scale == 1)) {

				// Display moving scroll bars
				this.horizontalScrollBar.IndicatorMode = ScrollingIndicatorMode.TouchIndicator;
				this.verticalScrollBar.IndicatorMode = ScrollingIndicatorMode.TouchIndicator;

				// While a touch selection is in progress the drag extends the selection instead of
				// scrolling.
				if (!this.view.IsTouchSelecting) {
					ManipulationDelta cumulative = e.Cumulative;
					ManipulationDelta delta = e.Delta;
					bool isWordWrapEnabled = this.view.SyntaxEditor.IsWordWrapEnabled;

					if (delta.Translation.Y != 0) {
						// Movement is measured from the start of the gesture, not per step, and
						// converted to whole lines; for example 65 pixels at a 20 pixel line
						// height rounds to 3 lines. Max guards against a zero height.
						double linesDelta = Math.Round(cumulative.Translation.Y / Math.Max(1, this.manipulationLineHeight));
						if (linesDelta != 0) {
							int curScrollValue;
							if (isWordWrapEnabled) {
								QuaneniaSoftware.Text.TextPosition startPosition = this.view.OffsetToPosition((int)this.manipulationStartVerticalScrollBarValue);
								// The delta is negated because dragging content down should reveal
								// earlier lines.
								startPosition = this.view.PositionFinder.GetPositionForLineDelta(startPosition, -(int)linesDelta, false, false);
								// The result is clamped to the bar range, so a long drag stops at
								// the start or end instead of overshooting.
								curScrollValue = (int)Math.Max(0, Math.Round(Math.Min(verticalScrollBar.Maximum, this.view.PositionToOffset(startPosition))));
							}
							else {
								QuaneniaSoftware.Text.TextPosition startPosition = new QuaneniaSoftware.Text.TextPosition((int)this.manipulationStartVerticalScrollBarValue, 0);
								startPosition = this.view.PositionFinder.GetPositionForLineDelta(startPosition, -(int)linesDelta, false, false);
								curScrollValue = (int)Math.Max(0, Math.Round(Math.Min(this.verticalScrollBar.Maximum, startPosition.Line)));
							}
							
							QuaneniaSoftware.Text.TextPosition firstVisiblePosition = this.VerticalScrollBarValueToPosition(curScrollValue);
							this.view.FirstVisiblePosition = firstVisiblePosition;
						}
					}
					else {
						// Horizontal drags move in pixels, opposite to the finger; for example a
						// start of 100 and a 30 pixel rightward drag gives 70, clamped between 0
						// and the bar maximum.
						int firstVisibleX = Math.Max(0, (int)Math.Round(Math.Min(this.horizontalScrollBar.Maximum, this.manipulationStartHorizontalScrollBarValue - cumulative.Translation.X)));
						this.view.FirstVisibleX = firstVisibleX;
					}

					// Mark as handled so this event is not raised as it bubbles up
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Called when the view is about to be manipulated.
		/// </summary>
		/// <param name="sender">The event sender object.</param>
		/// <param name="e">The event arguments.</param>
		private void OnViewManipulationStarting(object sender, ManipulationStartingRoutedEventArgs e) {
			if ((this.horizontalScrollBar != null) && (this.verticalScrollBar != null)) {
				// Record start values
				this.manipulationStartHorizontalScrollBarValue = this.horizontalScrollBar.Value;
				this.manipulationStartVerticalScrollBarValue = this.verticalScrollBar.Value;
				// The first visible line's height is used as the line height for the whole
				// gesture; 20 is used when no lines are shown.
				this.manipulationLineHeight = (this.view.VisibleViewLines.Count > 0 ? this.view.VisibleViewLines[0].Bounds.Height : 20f);

				// Mark as handled so this event is not raised as it bubbles up
				e.Handled = true;
			}
		}

		/// <summary>
		/// Converts a text position to a scroll bar position value.
		/// </summary>
		/// <param name="position">The <see cref="QuaneniaSoftware.Text.TextPosition" /> to convert.</param>
		/// <returns>The scroll bar position value for the specified <see cref="QuaneniaSoftware.Text.TextPosition" />.</returns>
		private int PositionToVerticalScrollBarValue(QuaneniaSoftware.Text.TextPosition position) {
			// Under word wrap the vertical bar counts character offsets; otherwise it counts
			// document lines.
			return this.view.SyntaxEditor.IsWordWrapEnabled ? this.view.PositionToOffset(position) : position.Line;
		}
		
		/// <summary>
		/// Scrolls horizontally to the specified value.
		/// </summary>
		/// <param name="firstVisibleX">The new value.</param>
		internal void ScrollHorizontally(int firstVisibleX) {
			this.ignoreScroll = true;
 			// Guarded by the flag so setting the value does not scroll the view a second time
 			// through the scroll handler.
 			this.horizontalScrollBar.Value = firstVisibleX;
			this.ignoreScroll = false;
		}

		/// <summary>
		/// Scrolls vertically to the specified value.
		/// </summary>
		/// <param name="firstVisiblePosition">The new position value.</param>
		internal void ScrollVertically(QuaneniaSoftware.Text.TextPosition firstVisiblePosition) {
			// A zero viewport means ranges have not been set yet, so there is nothing to sync.
			if (this.verticalScrollBar.ViewportSize == 0) return;

			this.ignoreScroll = true;

			// When scrolling past the end is allowed the last line may reach the top, so only one
			// line is held back from the limit.
			int visibleLineCount = (this.view.SyntaxEditor.CanScrollPastDocumentEnd ? 1 : this.view.VisibleViewLines.FullyVisibleCount);
			int scrollValue = this.PositionToVerticalScrollBarValue(firstVisiblePosition);

			if (!this.view.SyntaxEditor.IsMultiLine)
				scrollValue = 0;
			else if (this.view.SyntaxEditor.IsWordWrapEnabled)
				scrollValue = Math.Max(0, Math.Min(scrollValue, this.view.CurrentSnapshot.Length));
			else
				scrollValue = Math.Max(0, Math.Min(scrollValue, this.view.CurrentSnapshot.Lines.Count - visibleLineCount));

			if (this.verticalScrollBar.Value != scrollValue) this.verticalScrollBar.Value = scrollValue;

			// The view is re-synced from the bar's final value, because the bar may have clamped
			// the requested value.
			QuaneniaSoftware.Text.TextPosition newFirstVisiblePosition = this.VerticalScrollBarValueToPosition((int)this.verticalScrollBar.Value);
			if (this.view.FirstVisiblePosition != newFirstVisiblePosition) this.view.FirstVisiblePosition = newFirstVisiblePosition;

			this.ignoreScroll = false;
		}

		/// <summary>
		/// Updates the ranges for the horizontal scroll bar.
		/// </summary>
		/// <param name="maximum">The new <see cref="ScrollBar.Maximum" /> value.</param>
		/// <param name="smallChange">The new <see cref="ScrollBar.SmallChange" /> value.</param>
		/// <param name="largeChange">The new <see cref="ScrollBar.LargeChange" /> value.</param>
		private void UpdateHorizontalScrollBarRanges(int maximum, int smallChange, int largeChange) {
			this.horizontalScrollBar.Maximum = maximum;
			this.horizontalScrollBar.SmallChange = smallChange;
			this.horizontalScrollBar.LargeChange = largeChange;
			// The viewport size follows the large change, so the thumb length matches one page.
			this.horizontalScrollBar.ViewportSize = largeChange;
		}

		/// <summary>
		/// Updates the ranges of the scroll bars.
		/// </summary>
		/// <param name="updateHorizontal">if set to <c>true</c> update horizontally.</param>
		/// <param name="updateVertical">if set to <c>true</c> update vertically.</param>
		internal void UpdateScrollBarRanges(bool updateHorizontal, bool updateVertical) {
			Rect textAreaBounds = this.view.TransformToTextArea(this.view.TextAreaViewportBounds);

			if (updateHorizontal) {
				if (this.view.SyntaxEditor.IsWordWrapEnabled) {
					this.UpdateHorizontalScrollBarRanges(0, 0, 0);
				}
				else {
					double maximumLineWidth = this.view.VisibleViewLines.GetMaximumWidth();
					// The maximum leaves 15 percent of the text area width as slack and never
					// drops below the current value, so the current scroll is kept when lines
					// shrink; for example a 1000 pixel line in a 400 pixel area gives 1000 - 340 =
					// 660.
					int hScrollMaxValue = (int)Math.Max(this.horizontalScrollBar.Value, Math.Max(0, Math.Ceiling(maximumLineWidth - (0.85 * textAreaBounds.Width))));
					// A small step is at most one character width and at most a fifth of the area
					// width, and at least 1 pixel.
					int hScrollSmallChange = Math.Max(1, (int)Math.Min(this.view.SyntaxEditor.CharacterWidth, Math.Max(3, textAreaBounds.Width) / 5f));
					// A page is the area width less two characters, keeping some overlap, with a
					// floor of 3.
					int hScrollLargeChange = Math.Max(3, (int)(textAreaBounds.Width - (2 * this.view.SyntaxEditor.CharacterWidth)));
					this.UpdateHorizontalScrollBarRanges(hScrollMaxValue, hScrollSmallChange, hScrollLargeChange);
				}
			}

			if (updateVertical) {
				int vScrollMaxValue = 0;
				int vScrollLargeChange = 3;
				
				if (this.view.SyntaxEditor.IsWordWrapEnabled) {
					int maximum = this.view.CurrentSnapshot.Length;
					vScrollMaxValue = maximum;
					// Under word wrap a page is estimated as area divided by 300 square pixels
					// worth of characters, capped at the document length; for example 400 by 600
					// gives 800.
					vScrollLargeChange = Math.Min(vScrollMaxValue, (int)((textAreaBounds.Width * textAreaBounds.Height) / 300f));
				}
				else {
					int visibleLineCount = this.view.VisibleViewLines.FullyVisibleCount;
					
					if (visibleLineCount > 0) {
						IEditorViewLine lastVisibleViewLine = this.view.VisibleViewLines[this.view.VisibleViewLines.Count - 1];
						if (lastVisibleViewLine != null) {
							double amountAvailable = (textAreaBounds.Bottom - lastVisibleViewLine.Bounds.Bottom);
							if (amountAvailable > 0f) {
								Rect bounds = lastVisibleViewLine.Bounds;
								if (bounds.Height >= 1) {
									// Space left under the last line is counted as further whole
									// lines of the same height, so the page size reflects the full
									// viewport.
									visibleLineCount += (int)(amountAvailable / lastVisibleViewLine.Bounds.Height);
								}
							}
						}
					}

					int lineCount = this.view.CurrentSnapshot.Lines.Count;
					// Without scrolling past the end, the last page of lines sets the maximum; for
					// example 100 lines with 20 visible gives 80.
					vScrollMaxValue = Math.Max(0, lineCount - (this.view.SyntaxEditor.CanScrollPastDocumentEnd ? 1 : visibleLineCount));
					vScrollLargeChange = Math.Max(3, visibleLineCount - 1);
				}
				
				this.UpdateVerticalScrollBarRanges(vScrollMaxValue, vScrollLargeChange);
			}
		}

		/// <summary>
		/// Updates the ranges for the vertical scroll bar.
		/// </summary>
		/// <param name="maximum">The new <see cref="ScrollBar.Maximum" /> value.</param>
		/// <param name="largeChange">The new <see cref="ScrollBar.LargeChange" /> value.</param>
		private void UpdateVerticalScrollBarRanges(int maximum, int largeChange) {
			this.verticalScrollBar.Maximum = maximum;
			this.verticalScrollBar.ViewportSize = largeChange;
		}
		
		/// <summary>
		/// Converts a scroll bar position value to a text position.
		/// </summary>
		/// <param name="value">The scroll bar position value.</param>
		/// <returns>The specified <see cref="QuaneniaSoftware.Text.TextPosition" /> for the scroll bar position value.</returns>
		private QuaneniaSoftware.Text.TextPosition VerticalScrollBarValueToPosition(int value) {
			// Snaps to the start of the view line holding the value, so scrolling always lands on
			// a line boundary.
			return this.view.SyntaxEditor.IsWordWrapEnabled ? this.view.GetViewLine(value).StartPosition : this.view.GetViewLine(new QuaneniaSoftware.Text.TextPosition(value, 0)).StartPosition;
		}
	}
}
