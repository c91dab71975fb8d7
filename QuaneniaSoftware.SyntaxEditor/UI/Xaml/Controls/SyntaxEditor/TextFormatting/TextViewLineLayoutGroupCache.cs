using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using TextRange = QuaneniaSoftware.Text.TextRange;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.TextFormatting {

	/// <summary>
	/// Caches the layout groups of a view by document offset, so that lines are formatted again only after their text
	/// changed.
	/// </summary>
	internal class TextViewLineLayoutGroupCache {

		private long accessCounter;
		/// <summary>
		/// Kept sorted by start offset; groups never overlap.
		/// </summary>
		private List<Entry> entries = new List<Entry>();

		// Inner classes

		private class Entry {
			public TextViewLineLayoutGroup Group;
			public long LastAccess;
		}

		/// <summary>
		/// Removes every group.
		/// </summary>
		public void Clear() {
			this.entries.Clear();
		}

		/// <summary>
		/// Gets the number of cached groups.
		/// </summary>
		/// <value>The number of cached groups.</value>
		public int Count {
			get { return this.entries.Count; }
		}

		/// <summary>
		/// Returns the range of the paragraph that contains an offset: its document line, joined with the following
		/// lines while a collapsed region runs over the line end.
		/// </summary>
		private static TextRange GetParagraphRange(ITextView view, int offset) {
			ITextSnapshot snapshot = view.CurrentSnapshot;
			ITextSnapshotLine line = snapshot.Lines[snapshot.Lines.IndexOf(Math.Max(0, Math.Min(offset, snapshot.Length)))];
			int startOffset = line.StartOffset;
			int endOffset = line.EndOffset;

			ICollapsedRegionManager collapsedRegionManager = view.CollapsedRegionManager;
			if (collapsedRegionManager != null) {
				// A collapsed region may start on an earlier line and hide this line's start
				TextSnapshotRange collapsedRange = collapsedRegionManager.GetCollapsedRange(new TextSnapshotOffset(snapshot, startOffset));
				if (!collapsedRange.IsDeleted && (collapsedRange.StartOffset < startOffset)) {
					collapsedRange = collapsedRange.TranslateTo(snapshot);
					startOffset = snapshot.Lines[snapshot.Lines.IndexOf(collapsedRange.StartOffset)].StartOffset;
				}

				while (true) {
					bool extended = false;
					foreach (TextSnapshotRange range in collapsedRegionManager.GetCollapsedRanges(new TextSnapshotRange(snapshot, endOffset, endOffset))) {
						if ((range.StartOffset <= endOffset) && (range.EndOffset > endOffset)) {
							endOffset = snapshot.Lines[snapshot.Lines.IndexOf(Math.Min(range.EndOffset, snapshot.Length))].EndOffset;
							extended = true;
						}
					}
					if (!extended)
						break;
				}
			}

			return new TextRange(startOffset, endOffset);
		}

		/// <summary>
		/// Returns the index of the cached group that contains an offset, or the complement of where it would go.
		/// </summary>
		private int FindIndex(int offset) {
			int low = 0;
			int high = this.entries.Count - 1;
			while (low <= high) {
				int mid = (low + high) / 2;
				TextRange range = this.entries[mid].Group.TextRange;
				if (offset < range.StartOffset)
					high = mid - 1;
				else if (offset > range.EndOffset)
					low = mid + 1;
				else
					return mid;
			}
			return ~low;
		}

		/// <summary>
		/// Returns the layout group that contains an offset, formatting it when it is not cached.
		/// </summary>
		/// <param name="view">The view.</param>
		/// <param name="classificationTagAggregator">The classification tag aggregator of the view.</param>
		/// <param name="intraTextSpacerTagAggregator">The intra-text spacer tag aggregator of the view.</param>
		/// <param name="offset">The offset.</param>
		/// <returns>The <see cref="TextViewLineLayoutGroup"/>, or <c>null</c> when none could be formatted.</returns>
		public TextViewLineLayoutGroup GetLayoutGroup(ITextView view, ITagAggregator<IClassificationTag> classificationTagAggregator, ITagAggregator<IIntraTextSpacerTag> intraTextSpacerTagAggregator, int offset) {
			int index = this.FindIndex(offset);
			if (index >= 0) {
				this.entries[index].LastAccess = ++this.accessCounter;
				return this.entries[index].Group;
			}

			// Without a cached width the view's text area width is unknown; formatting without wrapping is exact then
			double viewportWidth = (this.entries.Count > 0 ? this.entries[0].Group.ViewportWidth : TextViewLineLayoutManager.MaxParagraphWidth);
			return this.GetOrCreateLayoutGroup(view, classificationTagAggregator, intraTextSpacerTagAggregator, offset, viewportWidth, true);
		}

		/// <summary>
		/// Returns the layout groups from the one that contains an offset down, until they fill a height or the document ends.
		/// </summary>
		/// <param name="view">The view.</param>
		/// <param name="classificationTagAggregator">The classification tag aggregator of the view.</param>
		/// <param name="intraTextSpacerTagAggregator">The intra-text spacer tag aggregator of the view.</param>
		/// <param name="offset">The offset of the first group.</param>
		/// <param name="viewportWidth">The width lines are wrapped to.</param>
		/// <param name="height">The height to fill.</param>
		/// <param name="lineHeight">The least height of a line.</param>
		/// <param name="allowCache">Whether cached groups may be used; otherwise, the groups are formatted again and cached.</param>
		/// <returns>The layout groups, in order.</returns>
		public IList<TextViewLineLayoutGroup> GetLayoutGroups(ITextView view, ITagAggregator<IClassificationTag> classificationTagAggregator, ITagAggregator<IIntraTextSpacerTag> intraTextSpacerTagAggregator, int offset, double viewportWidth, double height, double lineHeight, bool allowCache) {
			List<TextViewLineLayoutGroup> result = new List<TextViewLineLayoutGroup>();
			int textLength = view.CurrentSnapshot.Length;
			double y = 0;
			while ((offset <= textLength) && ((y < height) || (result.Count == 0))) {
				TextViewLineLayoutGroup group = this.GetOrCreateLayoutGroup(view, classificationTagAggregator, intraTextSpacerTagAggregator, offset, viewportWidth, allowCache);
				if (group == null)
					break;
				result.Add(group);

				foreach (TextViewLineLayout layout in group.Items)
					y += Math.Max(lineHeight, layout.Size.Height);

				// The next paragraph starts after this one's line terminator
				int nextOffset = group.TextRange.EndOffset + 1;
				if ((nextOffset <= offset) || (group.TextRange.EndOffset >= textLength))
					break;
				offset = nextOffset;
			}
			return result;
		}

		/// <summary>
		/// Returns the cached group that contains an offset when it may be used, else formats and caches a new one.
		/// </summary>
		private TextViewLineLayoutGroup GetOrCreateLayoutGroup(ITextView view, ITagAggregator<IClassificationTag> classificationTagAggregator, ITagAggregator<IIntraTextSpacerTag> intraTextSpacerTagAggregator, int offset, double viewportWidth, bool allowCache) {
			int index = this.FindIndex(offset);
			bool isWrapped = (view.ViewLineFormattingOptions != null) && (view.ViewLineFormattingOptions.WordWrapMode != WordWrapMode.None);
			if (index >= 0) {
				Entry entry = this.entries[index];
				// A wrapped paragraph is only valid for the width it was wrapped to
				if (allowCache && (!isWrapped || (entry.Group.ViewportWidth == viewportWidth))) {
					entry.LastAccess = ++this.accessCounter;
					return entry.Group;
				}
				this.entries.RemoveAt(index);
			}

			TextRange paragraphRange = GetParagraphRange(view, offset);
			TextViewLineLayoutGroup group = TextViewLineLayoutGroupFactory.CreateLayoutGroup(view, classificationTagAggregator, intraTextSpacerTagAggregator, paragraphRange, viewportWidth);
			if (group == null)
				return null;
			group.ViewportWidth = viewportWidth;

			// Groups the new one covers (a collapsed region joined their lines) are dropped
			this.InvalidateTextRange(paragraphRange, 0);
			index = this.FindIndex(paragraphRange.StartOffset);
			this.entries.Insert((index >= 0 ? index : ~index), new Entry() { Group = group, LastAccess = ++this.accessCounter });
			return group;
		}

		/// <summary>
		/// Drops the groups whose text a change touched, and moves the groups after it by the change in length.
		/// </summary>
		/// <param name="textRange">The changed range, in offsets before the change.</param>
		/// <param name="delta">The change in length.</param>
		public void InvalidateTextRange(TextRange textRange, int delta) {
			TextRange range = textRange.NormalizedTextRange;
			for (int index = this.entries.Count - 1; index >= 0; index--) {
				TextViewLineLayoutGroup group = this.entries[index].Group;
				// A group reaches to its line terminator, one past its text
				int groupStart = group.TextRange.StartOffset;
				int groupEnd = group.TextRange.EndOffset + 1;
				if ((groupStart < Math.Max(range.EndOffset, range.StartOffset + 1)) && (groupEnd > range.StartOffset))
					this.entries.RemoveAt(index);
				else if ((delta != 0) && (groupStart >= range.EndOffset))
					group.ApplyTextRangeDelta(delta);
			}
		}

		/// <summary>
		/// Drops the groups used longest ago while more than <see cref="TextViewLineLayoutManager.CacheEntryThreshold"/> are cached.
		/// </summary>
		public void Prune() {
			int excess = this.entries.Count - TextViewLineLayoutManager.CacheEntryThreshold;
			if (excess <= 0)
				return;

			List<Entry> byAge = new List<Entry>(this.entries);
			byAge.Sort((x, y) => x.LastAccess.CompareTo(y.LastAccess));
			HashSet<Entry> removed = new HashSet<Entry>();
			for (int index = 0; index < excess; index++)
				removed.Add(byAge[index]);
			this.entries.RemoveAll(e => removed.Contains(e));
		}

	}

}
