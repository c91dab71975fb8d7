using System;
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting
{
	/// <summary>
	/// Manages <see cref="TextViewLineLayout"/> services for a <see cref="ITextView"/>.
	/// </summary>
	internal class TextViewLineLayoutManager
	{

		/// <summary>
		/// Layout groups cached beyond this count are presumably what Prune trims; the cache is
		/// only pruned when PerformLayout is called with allowCache.
		/// </summary>
		internal const int CacheEntryThreshold = 200;
		private const int InvalidRangeThreshold = 35;
		internal const double MaxParagraphWidth = 3578000.0;
		
		ITextSnapshot currentSnapshot = null;
		ITextSnapshot pendingSnapshot = null;

		/// <summary>
		/// Occurs when a layout is requested.
		/// </summary>
		public event EventHandler LayoutRequested;

		/// <summary>
		/// Occurs when a layout is required.
		/// </summary>
		public event EventHandler LayoutRequired;

		/// <summary>
		/// Either a list of range edits, or a single entry holding TextRange.Deleted that stands
		/// for "invalidate everything".
		/// </summary>
		private List<InvalidatedRange> invalidatedRanges = new List<InvalidatedRange>();
		private TextViewLineLayoutGroupCache layoutGroupCache = new TextViewLineLayoutGroupCache();

		/// <summary>
		/// Initializes a new instance of the <see cref="TextViewLineLayoutManager"/> class.
		/// </summary>
		/// <param name="initialSnapshot">The initial <see cref="ITextSnapshot"/>.</param>
		internal TextViewLineLayoutManager(ITextSnapshot initialSnapshot)
		{
			// With no current snapshot yet, this queues an invalidate-all. LayoutRequired cannot
			// reach a handler here, since none can be attached inside the constructor.
			this.SetPendingSnapshot(initialSnapshot, null);
			this.ApplyPendingSnapshot();
		}

		/// <summary>
		/// Applies the invalidated ranges.
		/// </summary>
		private void ApplyInvalidatedRanges()
		{
			// With an empty cache the queued ranges have nothing to act on and are just dropped.
			if (layoutGroupCache.Count > 0)
			{
				if (this.HasPendingInvalidateAll)
					layoutGroupCache.Clear();
				else
				{
					foreach (InvalidatedRange range in invalidatedRanges)
						layoutGroupCache.InvalidateTextRange(range.TextRange, range.Delta);
				}
			}

			if (invalidatedRanges.Count > 0)
				invalidatedRanges.Clear();
		}

		/// <summary>
		/// Whether an invalidate all is pending.
		/// </summary>
		private bool HasPendingInvalidateAll
		{
			get
			{
				if (invalidatedRanges.Count > 0)
				{
					TextRange firstRange = invalidatedRanges[0].TextRange;
					// Only index 0 needs checking, because InvalidateAllCore clears the list
					// before adding its marker.
					return (firstRange.IsDeleted);
				}

				return false;
			}
		}

		/// <summary>
		/// Invalidates all of the text in the view.
		/// </summary>
		public bool InvalidateAllCore()
		{
			if (this.HasPendingInvalidateAll)
				return false;

			invalidatedRanges.Clear();
			invalidatedRanges.Add(new InvalidatedRange() { TextRange = TextRange.Deleted });

			return true;
		}

		/// <summary>
		/// Invalidates text within a specified range.
		/// </summary>
		/// <param name="textRange">The range of text to invalidate.</param>
		/// <param name="delta">The difference in length between the document before and after the changes were made. A positive value indicates that the document grew in length; a negative values indicates that the document shrunk in length.</param>
		private bool InvalidateTextRangeCore(TextRange textRange, int delta)
		{
			if (this.HasPendingInvalidateAll)
				return false;

			// Once more than 35 ranges are queued (36 or more), the next edit collapses them all
			// into one invalidate-all.
			if (invalidatedRanges.Count > TextViewLineLayoutManager.InvalidRangeThreshold)
				return this.InvalidateAllCore();

			// The end is widened by one so the character just after the edit is invalidated too; a
			// range of 10–14 is queued as 10–15.
			invalidatedRanges.Add(new InvalidatedRange() { TextRange = new TextRange(textRange.StartOffset, textRange.EndOffset + 1), Delta = delta });

			return true;
		}

		/// <summary>
		/// Applies any pending snapshot to the <see cref="CurrentSnapshot"/>.
		/// </summary>
		public void ApplyPendingSnapshot()
		{
			// Cached layouts are invalidated before the snapshot is swapped, so no stale layout
			// survives into the new snapshot.
			this.ApplyInvalidatedRanges();
			currentSnapshot = pendingSnapshot;
		}

		/// <summary>
		/// Gets the current <see cref="ITextSnapshot"/>.
		/// </summary>
		public ITextSnapshot CurrentSnapshot
		{
			get { return currentSnapshot; }
		}

		/// <summary>
		/// Gets the <see cref="TextViewLineLayout"/> for a particular offset.
		/// </summary>
		/// <param name="view">The <see cref="ITextView"/>.</param>
		/// <param name="classificationTagAggregator">The <see cref="ITagAggregator{IClassificationTag}"/>.</param>
		/// <param name="intraTextSpacerTagAggregator">The <see cref="ITagAggregator{IIntraTextSpacerTag}"/>.</param>
		/// <param name="offset">The start offset within the document for the line layout.</param>
		/// <returns>The <see cref="TextViewLineLayout"/> or <see langword="null"/> if no layout was found.</returns>
		public TextViewLineLayout GetLayout(ITextView view, ITagAggregator<IClassificationTag> classificationTagAggregator, ITagAggregator<IIntraTextSpacerTag> intraTextSpacerTagAggregator, int offset)
		{
			if (currentSnapshot == null)
				return null;

			TextViewLineLayoutGroup layoutGroup = this.layoutGroupCache.GetLayoutGroup(view, classificationTagAggregator, intraTextSpacerTagAggregator, offset);
			return (layoutGroup != null ? layoutGroup.GetLayout(offset) : null);
		}

		/// <summary>
		/// Gets a value indicating whether a change is pending.
		/// </summary>
		public bool HasPendingSnapshot
		{
			get { return (pendingSnapshot != null) && (currentSnapshot != pendingSnapshot); }
		}

		/// <summary>
		/// Invalidates all of the text in the view.
		/// </summary>
		public void InvalidateAll()
		{
			this.InvalidateAllCore();
			if (this.LayoutRequested != null)
				this.LayoutRequested(this, EventArgs.Empty);
		}

		/// <summary>
		/// Invalidates all text within a specified snapshot range.
		/// </summary>
		/// <param name="snapshotRange">The text range to invalidate.</param>
		public void InvalidateTextRange(TextSnapshotRange snapshotRange)
		{
			// A range from another document cannot be translated to this snapshot, so everything
			// is invalidated instead.
			if (snapshotRange.Snapshot.Document != this.CurrentSnapshot.Document)
				this.InvalidateAll();
			else
			{
				TextRange newTextRange = snapshotRange.TranslateTo(this.CurrentSnapshot, TextRangeTrackingModes.Default).TextRange;
				// The text length did not change, so the delta is 0 and only re-layout of the
				// range is requested.
				this.InvalidateTextRangeCore(newTextRange, 0);
				if (this.LayoutRequested != null)
					this.LayoutRequested(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets the pending <see cref="ITextSnapshot"/>.
		/// </summary>
		public ITextSnapshot PendingSnapshot
		{
			get { return pendingSnapshot; }
		}

		/// <summary>
		/// Performs layout within the document.
		/// </summary>
		/// <param name="view">The <see cref="ITextView"/>.</param>
		/// <param name="classificationTagAggregator">The <see cref="ITagAggregator{IClassificationTag}"/>.</param>
		/// <param name="intraTextSpacerTagAggregator">The <see cref="ITagAggregator{IIntraTextSpacerTag}"/>.</param>
		/// <param name="viewportSize">The viewport size.</param>
		/// <param name="firstVisiblePosition">The <see cref="TextPosition"/> that begins the visible viewport.</param>
		/// <param name="includePartiallyVisibleLines">Whether to include partially visible lines in the resulting layout.</param>
		/// <param name="allowCache">Whether to allow the layout to use cached information or force the layout creation and caching of new cached information.</param>
		/// <returns>A <see cref="TextViewLineLayoutCollection"/> representing the layout of the visible lines after the layout was performed.</returns>
		public TextViewLineLayoutCollection PerformLayout(
			ITextView view,
			ITagAggregator<IClassificationTag> classificationTagAggregator,
			ITagAggregator<IIntraTextSpacerTag> intraTextSpacerTagAggregator,
			Size viewportSize, 
			TextPosition firstVisiblePosition, 
			bool includePartiallyVisibleLines,
			bool allowCache)
		{
			if (currentSnapshot == null)
				return null;

			if ((view == null) || (view.SyntaxEditor == null) || (view.SyntaxEditor.RenderingCache == null) || (view.SyntaxEditor.Document == null))
				return null;

			if (allowCache)
				this.layoutGroupCache.Prune();

			// Layout always runs against the latest text, so any pending snapshot becomes current
			// first.
			this.ApplyPendingSnapshot();

			// Calculate the line height
			double lineHeight = view.SyntaxEditor.RenderingCache[view].DefaultTextRunProperties.CharacterSize.Height + 2;
			
			// Iterate through the layout groups to determine which lines are visible
			int textLength = currentSnapshot.Length;
			double y = 0;
			TextViewLineLayoutCollection layoutGroupCollection = new TextViewLineLayoutCollection();
			int visibleLineCount = 0;
			int firstVisibleOffset = view.PositionToOffset(firstVisiblePosition);
			// Uses <= so the empty position at the very end of the document still gets a line.
			// Stops when no groups come back.
			for (int offset = firstVisibleOffset; offset <= textLength; )
			{
				IList<TextViewLineLayoutGroup> layoutGroups = this.layoutGroupCache.GetLayoutGroups(view, classificationTagAggregator, intraTextSpacerTagAggregator, offset, viewportSize.Width, viewportSize.Height - y, lineHeight, allowCache);

				if (layoutGroups.Count == 0)
					break;

				foreach (TextViewLineLayoutGroup layoutGroup in layoutGroups)
				{
					foreach (TextViewLineLayout lineItem in layoutGroup.Items)
					{
						// A group can begin before the first visible offset; lines ending at or
						// before it are skipped.
						if (firstVisibleOffset <= 0 || lineItem.EndOffset > firstVisibleOffset)
						{
							visibleLineCount++;
							layoutGroupCollection.Add(lineItem);
							// Counted as fully visible up front, and taken back below if the line
							// crosses the bottom edge.
							layoutGroupCollection.FullyVisibleCount++;

							TextViewLineLayout.TextViewLineVisual lineVisual = lineItem.VisualBackground;
							if (lineVisual != null)
								lineVisual.Y = y;

							lineVisual = lineItem.VisualForeground;
							if (lineVisual != null)
								lineVisual.Y = y;

							y += lineItem.Size.Height;
							// A line that ends exactly at the bottom stays fully visible. This
							// break only leaves the inner loop; the outer checks repeat the test.
							if (y >= viewportSize.Height)
							{
								if (y > viewportSize.Height)
								{
									layoutGroupCollection.FullyVisibleCount--;
									if (!includePartiallyVisibleLines)
										layoutGroupCollection.RemoveAt(layoutGroupCollection.Count - 1);
								}
									
								break;
							}
						}
					}

					offset = layoutGroup.TextRange.EndOffset;

					// Check if we're done, based on the Y point exceeding the viewport height
					if (y >= viewportSize.Height)
						break;
				}

				// Check if we're done, based on the Y point exceeding the viewport height
				if (y >= viewportSize.Height)
					break;

				// Queued invalidations are applied between batches only when caching is allowed.
				if (allowCache)
					this.ApplyInvalidatedRanges();
			}
			
			// Make sure that there is enough vertical space on the view to show all visible lines
			if ((firstVisibleOffset > 0) && view.SyntaxEditor.IsMultiLine && !view.SyntaxEditor.IsWordWrapEnabled && !view.SyntaxEditor.CanScrollPastDocumentEnd)
			{
				double emptyHeight = viewportSize.Height - y;
				TextViewLineLayout firstLineItem = layoutGroupCollection.FirstOrDefault();
				// Gaps up to half a line are left as they are; with an 18 px line height, 9 px or
				// less of empty space is ignored.
				double tolerance = lineHeight / 2;

				if ((emptyHeight > tolerance) && (firstLineItem != null))
				{
					// We want to stop once we've scrolled back to previous line
					firstVisibleOffset = firstLineItem.StartOffset;

					// Adjust visible lines until we consume the noted empty space on the bottom or we hit the beginning of the document
					while (emptyHeight > tolerance && firstVisibleOffset > 0)
					{
						// offset - 1 lands in the line just before the current first line.
						firstLineItem = this.GetLayout(view, classificationTagAggregator, intraTextSpacerTagAggregator, firstVisibleOffset - 1);
						// Stops when the previous line could not be found or starts no earlier, so
						// the loop always makes progress.
						if ((firstLineItem == null) || (firstLineItem.StartOffset >= firstVisibleOffset))
							break;

						// Only whole lines are pulled back; the loop stops at the first one that
						// would not fit entirely.
						if ((emptyHeight - firstLineItem.Size.Height) >= 0)
						{
							firstVisibleOffset = firstLineItem.StartOffset;
							// Only the requested start position moves; the lines already in the
							// collection are not laid out again.
							layoutGroupCollection.RequestedFirstVisiblePosition = currentSnapshot.OffsetToPosition(firstVisibleOffset);
							emptyHeight -= firstLineItem.Size.Height;
						}
						else
						{
							break;
						}
					}
				}
			}

			return layoutGroupCollection;
		}

		/// <summary>
		/// Sets the pending <see cref="ITextSnapshot"/>.
		/// </summary>
		/// <param name="snapshot">The pending <see cref="ITextSnapshot"/>.</param>
		/// <param name="textChange">The <see cref="ITextChange"/> that describes the operations that occurred to arrive at the pending snapshot.</param>
		public void SetPendingSnapshot(ITextSnapshot snapshot, ITextChange textChange)
		{
			// Without a base snapshot, without change data, or when the document differs, offsets
			// cannot be mapped, so everything is invalidated.
			if ((currentSnapshot == null) ||
				(textChange == null) ||
				(currentSnapshot != null && (currentSnapshot.Document != snapshot.Document)))
			{
				// No change information or the base document has changed to a totally different document
				this.InvalidateAllCore();
			}
			else
			{
				IList<ITextChangeOperation> operations = textChange.Operations;
				int lastTextReplacementOperationIndex = textChange.LastTextReplacementOperationIndex;
				// Any text replacement forces a full invalidate. Otherwise each operation is
				// queued with its own length delta.
				if (lastTextReplacementOperationIndex != -1)
					this.InvalidateAllCore();
				else
				{
					foreach (ITextChangeOperation operation in operations)
						this.InvalidateTextRangeCore(new TextRange(operation.StartOffset, operation.DeletionEndOffset), operation.LengthDelta);
				}

			}

			// The snapshot stays pending until ApplyPendingSnapshot, which PerformLayout calls.
			this.pendingSnapshot = snapshot;

			// Text changes raise LayoutRequired; explicit invalidations raise LayoutRequested.
			if (this.LayoutRequired != null)
				this.LayoutRequired(this, EventArgs.Empty);
		}

		/// <summary>
		/// Represents an invalidated range.
		/// </summary>
		private struct InvalidatedRange
		{
			/// <summary>
			/// Stays 0 for the invalidate-all entry and for ranges invalidated without any change
			/// in length.
			/// </summary>
			internal int Delta;
			internal TextRange TextRange;
		}

	}
}
