namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives {

	using System;
	using System.Collections.Generic;
	using Windows.Foundation;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Automation.Peers;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Data;
	using QuaneniaSoftware.Text;
	using QuaneniaSoftware.Text.Tagging;
	using QuaneniaSoftware.Text.Tagging.Implementation;
	using QuaneniaSoftware.Text.Utility;
	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins;
	using QuaneniaSoftware.UI.Xaml.Data;
	using QuaneniaSoftware.Compatibility;

	/// <summary>
	/// Represents a margin that is used for indicators in a <see cref="SyntaxEditor"/> control.
	/// </summary>
	public class EditorIndicatorMargin : Control, IEditorViewMargin {
		
		private const string PresenterPartName = "PART_Presenter";

		private int assetCacheVersion = 0;
		private Canvas glyphPanel;
		private Dictionary<IIndicatorTag, GlyphData> tagGlyphDataCache = new Dictionary<IIndicatorTag, GlyphData>();
		private bool requiresRender = false;
		private ITagAggregator<IIndicatorTag> tagAggregator;
		private int version = 0;
		private IEditorView view;

		/// <summary>
		/// Initializes a new instance of the <see cref="EditorIndicatorMargin"/> class.
		/// </summary>
		/// <param name="view">The editor view that owns the margin.</param>
		public EditorIndicatorMargin(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");
			this.view = view;

			this.DefaultStyleKey = typeof(EditorIndicatorMargin);
			this.IsTabStop = false;
			BindingOperations.SetBinding(this, VisibilityProperty, CompatibilityHelper.CreateBinding(view.SyntaxEditor, "IsIndicatorMarginVisible", BindingMode.OneWay, new BooleanToVisibilityConverter()));

			tagAggregator = view.CreateTagAggregator<IIndicatorTag>();
			tagAggregator.TagsChanged += this.OnTagAggregatorTagsChanged;
			view.MarginsDestroyed += this.OnViewMarginsDestroyed;
			view.TextAreaLayout += this.OnViewTextAreaLayout;
		}

		/// <summary>
		/// Arranges a glyph.
		/// </summary>
		/// <param name="glyphData">The glyph data.</param>
		/// <param name="bounds">The bounds into which to arrange the glyph.</param>
		/// <param name="zIndex">The ZIndex value to apply.</param>
		private void ArrangeGlyph(GlyphData glyphData, Rect bounds, int zIndex) {
			FrameworkElement glyph = glyphData.Glyph;
			glyph.Measure(new Size(bounds.Width, bounds.Height));
			Canvas.SetZIndex(glyph, zIndex);
			switch (glyph.HorizontalAlignment) {
				case HorizontalAlignment.Left:
					Canvas.SetLeft(glyph, bounds.Left);
					break;
				case HorizontalAlignment.Right:
					Canvas.SetLeft(glyph, bounds.Right - glyph.DesiredSize.Width);
					break;
				default:
					Canvas.SetLeft(glyph, bounds.Left + Math.Round((bounds.Width - glyph.DesiredSize.Width) / 2));
					break;
			}
			switch (glyph.VerticalAlignment) {
				case VerticalAlignment.Top:
					Canvas.SetTop(glyph, bounds.Top);
					break;
				case VerticalAlignment.Bottom:
					Canvas.SetTop(glyph, bounds.Bottom - glyph.DesiredSize.Height);
					break;
				default:
					Canvas.SetTop(glyph, bounds.Top + Math.Round((bounds.Height - glyph.DesiredSize.Height) / 2));
					break;
			}
			// Stamping the current version marks this glyph as used in this pass; any cache entry
			// whose stamp differs is removed at the end of RenderMargin.
			glyphData.Version = this.version;
		}

		/// <summary>
		/// Checks for an update to the asset cache.
		/// </summary>
		private void CheckForAssetCacheUpdate() {
			if (this.view != null) {
				var data = view.SyntaxEditor.RenderingCache[view];
				if (this.assetCacheVersion != data.Version) {
					assetCacheVersion = data.Version;
					this.Background = data.IndicatorMarginBackground;
				}
			}
		}

		/// <summary>
		/// Clears the existing glyphs.
		/// </summary>
		private void ClearGlyphs() {
			this.tagGlyphDataCache.Clear();
			if (this.glyphPanel != null)
				this.glyphPanel.Children.Clear();
		}

		/// <summary>
		/// Increments the version.
		/// </summary>
		private void IncrementVersion() {
			// Wraps at 100000 so the counter never overflows; a glyph arranged in this pass always
			// carries the current value, so the wrap cannot be mistaken for a stale entry within
			// one pass.
			this.version = (this.version + 1) % 100000;
		}
		
		/// <summary>
		/// Returns a value indicating whether the specified snapshot range is collapsed.
		/// </summary>
		/// <param name="snapshotRange">The <see cref="TextSnapshotRange"/> to evaluate.</param>
		/// <returns>
		/// <c>true</c> if the specified snaphot range is collapsed; otherwise, <c>false</c>.
		/// </returns>
		private bool IsSnapshotRangeCollapsed(TextSnapshotRange snapshotRange) {
			TextSnapshotRange collapsedRange = this.view.CollapsedRegionManager.GetCollapsedRange(new TextSnapshotOffset(snapshotRange.Snapshot, snapshotRange.StartOffset));
			// A zero-length range counts as collapsed whenever a collapsed range exists at its
			// start; otherwise the last character (EndOffset - 1) must fall inside the collapsed
			// range, so a tag that ends past the collapsed region still shows.
			return
				(!collapsedRange.IsDeleted) &&
				((snapshotRange.IsZeroLength) || collapsedRange.Contains(snapshotRange.EndOffset - 1));
		}

		/// <summary>
		/// Called when custom drawing occurs.
		/// </summary>
		/// <param name="sender">The sending object.</param>
		/// <param name="e">The <see cref="SizeChangedEventArgs"/> instance containing the event data.</param>
		private void OnCustomDraw(object sender, SizeChangedEventArgs e) {
			this.RenderMargin();
		}

		/// <summary>
		/// Called when the tag aggregator's tags changed.
		/// </summary>
		/// <param name="sender">The sending object.</param>
		/// <param name="e">The <see cref="TagsChangedEventArgs"/> instance containing the event data.</param>
		private void OnTagAggregatorTagsChanged(object sender, TagsChangedEventArgs e) {
			// Coalesces bursts of tag changes into one deferred render; the flag stays set until
			// RenderMargin resets it, so later changes before that run queue nothing more.
			if ((!this.requiresRender) && (this.glyphPanel != null)) {
				this.requiresRender = true;
				// Deferring through the dispatcher also lets this handler run on a non-UI thread,
				// since the render touches visual elements.
				CompatibilityHelper.CheckAccessAndBeginInvoke<object>(this, o => {
					this.RenderMargin();
				}, null);
			}
		}

		/// <summary>
		/// Called when the view's margins are destroyed.
		/// </summary>
		/// <param name="sender">The sending object.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void OnViewMarginsDestroyed(object sender, EventArgs e) {
			// Clears glyphs before disposing the aggregator so no cached element outlives its tag
			// source.
			this.ClearGlyphs();
			this.view.MarginsDestroyed -= this.OnViewMarginsDestroyed;
			this.view.TextAreaLayout -= this.OnViewTextAreaLayout;
			this.tagAggregator.TagsChanged -= this.OnTagAggregatorTagsChanged;
			this.tagAggregator.Dispose();
		}

		/// <summary>
		/// Called when the view's text area has been laid out.
		/// </summary>
		/// <param name="sender">The sending object.</param>
		/// <param name="e">A <see cref="TextViewTextAreaLayoutEventArgs"/> that contains the event data.</param>
		private void OnViewTextAreaLayout(object sender, TextViewTextAreaLayoutEventArgs e) {
			// When hidden or without a panel, glyphs are dropped rather than kept at stale
			// positions.
			if ((this.glyphPanel != null) && (this.Visibility == Visibility.Visible))
				this.RenderMargin();
			else this.ClearGlyphs();
		}

		/// <summary>
		/// Renders the margin.
		/// </summary>
		private void RenderMargin() {
			this.CheckForAssetCacheUpdate();

			// Always reset this flag
			this.requiresRender = false;

			if (this.glyphPanel == null)
				return;

			if (this.view != null) {
				// A new version per pass lets the sweep below find glyphs whose tags were not seen
				// on any visible line this time.
				this.IncrementVersion();
				
				IEditorViewLineCollection viewLines = view.VisibleViewLines;
				int zIndex;

				foreach (IEditorViewLine viewLine in viewLines) {
					IEnumerable<TagSnapshotRange<IIndicatorTag>> tagSnapshotRanges = this.tagAggregator.GetTags(new NormalizedTextSnapshotRangeCollection(viewLine.SnapshotRange), null);
					if (tagSnapshotRanges != null) {
						// Z-order restarts at zero for each line, so glyphs on one line stack in
						// the order the aggregator returns their tags.
						zIndex = 0;
						foreach (TagSnapshotRange<IIndicatorTag> tagSnapshotRange in tagSnapshotRanges) {
							TextRange viewLineRange = viewLine.TextRange;
							// Only a tag starting on this view line gets a glyph, so a tag
							// spanning several lines is drawn once, beside its first line.
							if ((viewLineRange.IntersectsWith(tagSnapshotRange.SnapshotRange.StartOffset)) && (tagSnapshotRange.Tag != null)  && (!this.IsSnapshotRangeCollapsed(tagSnapshotRange.SnapshotRange))) {
								// Transform bounds to glyph panel coordinate space
								Rect bounds = view.TransformFromTextArea(viewLine.Bounds);
								bounds = CompatibilityHelper.TransformToDescendant(this.view.VisualElement, glyphPanel).TransformBounds(bounds);
								// The glyph takes the full margin width and only the line's
								// vertical extent; horizontal placement within it comes from the
								// glyph's own alignment.
								bounds = new Rect(0, bounds.Top, glyphPanel.ActualWidth, bounds.Height);

								GlyphData glyphData = null;
								// The cache is keyed by tag instance, so a surviving tag reuses
								// its glyph element and is only repositioned.
								if (this.tagGlyphDataCache.TryGetValue(tagSnapshotRange.Tag, out glyphData)) {
									this.ArrangeGlyph(glyphData, bounds, zIndex++);
								}
								else {
									FrameworkElement glyph = tagSnapshotRange.Tag.CreateGlyph(viewLine, tagSnapshotRange, bounds);
									// A tag may return no glyph; nothing is cached then, so
									// CreateGlyph is asked again on the next render.
									if (glyph != null) {
										// Create new glyph data and add it to the panel
										glyphData = new GlyphData() { Glyph = glyph };
										this.tagGlyphDataCache[tagSnapshotRange.Tag] = glyphData;
										this.ArrangeGlyph(glyphData, bounds, zIndex++);
										this.glyphPanel.Children.Add(glyph);
									}
								}
							}
						}
					}
				}

				// Remove any tag data from the cache that was not updated
				{
					// Keys are collected first because removing from the dictionary while
					// enumerating it would throw.
					List<IIndicatorTag> removeList = null;
					foreach (KeyValuePair<IIndicatorTag, GlyphData> pair in this.tagGlyphDataCache) {
						if (pair.Value.Version != this.version) {
							if (removeList == null)
								removeList = new List<IIndicatorTag>();
							removeList.Add(pair.Key);
						}
					}
					if (removeList != null) {
						foreach (IIndicatorTag tagKey in removeList) {
							GlyphData glyphData = null;
							if (this.tagGlyphDataCache.TryGetValue(tagKey, out glyphData)) {
								if (this.glyphPanel.Children.Contains(glyphData.Glyph))
									this.glyphPanel.Children.Remove(glyphData.Glyph);
								this.tagGlyphDataCache.Remove(tagKey);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();

			if (this.glyphPanel != null) {
				// Unhook the old panel so a re-applied template does not leave a previous canvas
				// still triggering renders.
				this.glyphPanel.SizeChanged -= OnCustomDraw;
			}

			this.glyphPanel = this.GetTemplateChild(PresenterPartName) as Canvas;
			if (this.glyphPanel != null) {
				this.glyphPanel.SizeChanged += OnCustomDraw;
			}
		}

		#region IEditorViewMargin Members

		/// <summary>
		/// Gets the key that identifies this item.
		/// </summary>
		/// <value>The key that identifies this item.</value>
		string IKeyedObject.Key {
			get { return "Indicator"; }
		}
		
		/// <summary>
		/// Gets the ordering data for this item.
		/// </summary>
		/// <returns>An enumerable collection of <see cref="Ordering"/> instances.</returns>
		public virtual IEnumerable<Ordering> Orderings {
			// The names listed here are keys of other margins that this margin is ordered against.
			get { return new Ordering[] { new Ordering("Line Number"), new Ordering("Selection"), new Ordering("Outlining") }; }
		}

		/// <summary>
		/// Gets the placement of the margin.
		/// </summary>
		/// <value>The <see cref="EditorViewMarginPlacement"/> describing the margin's placement in the display.</value>
		public virtual EditorViewMarginPlacement Placement {
			get { return EditorViewMarginPlacement.ScrollableLeft; }
		}

		/// <summary>
		/// Gets a reference to the visual element that represents the margin.
		/// </summary>
		/// <value>The <see cref="FrameworkElement"/> that represents the margin.</value>
		public FrameworkElement VisualElement {
			get { return this; }
		}

		/// <summary>
		/// Caches data used by glyphs.
		/// </summary>
		private class GlyphData {
			public FrameworkElement Glyph { get; set; }
			public int Version { get; set; }
		}

		#endregion	// IEditorViewMargin Members

	}
}
