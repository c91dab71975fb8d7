namespace QuaneniaSoftware.Text.Tagging {

	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Provides the base class of a tagger that holds a collection of tags, each with a range that follows the
	/// changes of the document's text.
	/// </summary>
	/// <typeparam name="T">The type of the tags.</typeparam>
	public abstract class CollectionTagger<T> : TaggerBase<T>, ICollectionTagger<T> where T : ITag {

		private int batchDepth;
		private TextRange? batchChangedTextRange;
		private List<TagVersionRange<T>> items = new List<TagVersionRange<T>>();

		/// <summary>
		/// Initializes a new instance of the <see cref="CollectionTagger{T}"/> class.
		/// </summary>
		/// <param name="key">The key that identifies the tagger.</param>
		/// <param name="orderings">Where the tagger's tags go relative to those of other taggers, or <c>null</c>.</param>
		/// <param name="document">The document whose text is tagged.</param>
		protected CollectionTagger(string key, IEnumerable<Ordering> orderings, ICodeDocument document) : base(key, orderings, document) {}

		#region Changes

		/// <summary>
		/// Notes that the tags in the range of an entry changed, raising <see cref="TaggerBase{T}.TagsChanged"/> now or
		/// at the end of the current batch.
		/// </summary>
		private void NotifyChanged(TagVersionRange<T> item) {
			ICodeDocument document = this.Document;
			if ((document == null) || (item.VersionRange == null) || (item.VersionRange.Document != document))
				return;

			TextRange textRange = item.VersionRange.Translate(document.CurrentSnapshot).TextRange.NormalizedTextRange;
			this.batchChangedTextRange = (this.batchChangedTextRange.HasValue ? TextRange.Union(this.batchChangedTextRange.Value, textRange) : textRange);
			if (this.batchDepth == 0)
				this.RaiseBatchTagsChanged();
		}

		/// <summary>
		/// Raises <see cref="TaggerBase{T}.TagsChanged"/> for the range in which tags changed since the last time.
		/// </summary>
		private void RaiseBatchTagsChanged() {
			TextRange? textRange = this.batchChangedTextRange;
			this.batchChangedTextRange = null;
			ICodeDocument document = this.Document;
			if ((textRange.HasValue) && (document != null)) {
				ITextSnapshot snapshot = document.CurrentSnapshot;
				int start = Math.Min(textRange.Value.StartOffset, snapshot.Length);
				int end = Math.Min(textRange.Value.EndOffset, snapshot.Length);
				this.OnTagsChanged(new TagsChangedEventArgs(new TextSnapshotRange(snapshot, start, end)));
			}
		}

		/// <summary>
		/// Raises the <see cref="TaggerBase{T}.TagsChanged"/> event, for example after a tag's properties changed.
		/// </summary>
		/// <param name="e">The event data.</param>
		public void RaiseTagsChanged(TagsChangedEventArgs e) {
			this.OnTagsChanged(e);
		}

		/// <summary>
		/// Starts a batch of changes, during which the <see cref="TaggerBase{T}.TagsChanged"/> event is held back and
		/// then raised once for all of them when the returned object is disposed.
		/// </summary>
		/// <returns>The object that ends the batch when disposed.</returns>
		public IDisposable CreateBatch() {
			return new Batch(this);
		}

		#endregion

		/// <summary>
		/// Adds an entry.
		/// </summary>
		/// <param name="tagRange">The tag with its range.</param>
		/// <returns>The added entry.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="tagRange"/> is <c>null</c>.</exception>
		public TagVersionRange<T> Add(TagVersionRange<T> tagRange) {
			if (tagRange == null)
				throw new ArgumentNullException("tagRange");

			lock (this.items)
				this.items.Add(tagRange);
			this.NotifyChanged(tagRange);
			return tagRange;
		}

		/// <summary>
		/// Adds a tag for a range that follows the text changes.
		/// </summary>
		/// <param name="versionRange">The range.</param>
		/// <param name="tag">The tag.</param>
		/// <returns>The added tag with its range.</returns>
		public TagVersionRange<T> Add(ITextVersionRange versionRange, T tag) {
			return this.Add(new TagVersionRange<T>(versionRange, tag));
		}

		/// <summary>
		/// Adds a tag for a range.
		/// </summary>
		/// <param name="snapshotRange">The range.</param>
		/// <param name="tag">The tag.</param>
		/// <returns>The added tag with its range.</returns>
		public TagVersionRange<T> Add(TextSnapshotRange snapshotRange, T tag) {
			return this.Add(snapshotRange.ToVersionRange(), tag);
		}

		/// <summary>
		/// Adds a tag for a line.
		/// </summary>
		/// <param name="snapshotLine">The line.</param>
		/// <param name="tag">The tag.</param>
		/// <returns>The added tag with its range.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="snapshotLine"/> is <c>null</c>.</exception>
		public TagVersionRange<T> Add(ITextSnapshotLine snapshotLine, T tag) {
			if (snapshotLine == null)
				throw new ArgumentNullException("snapshotLine");
			return this.Add(snapshotLine.SnapshotRange, tag);
		}

		/// <summary>
		/// Makes the tagger tag another document; its tags are removed.
		/// </summary>
		/// <param name="newDocument">The new document.</param>
		protected override void ChangeDocument(ICodeDocument newDocument) {
			this.Clear();
			base.ChangeDocument(newDocument);
		}

		/// <summary>
		/// Removes all tags.
		/// </summary>
		public void Clear() {
			this.RemoveAll(item => true);
		}

		/// <summary>
		/// Gets the number of tags.
		/// </summary>
		/// <value>The number of tags.</value>
		public int Count {
			get {
				lock (this.items)
					return this.items.Count;
			}
		}

		#region Finding

		/// <summary>
		/// Returns the nearest entry whose start, in the specified snapshot, is after (or, when searching up, before)
		/// the specified offset, wrapping around the document when the options allow it.
		/// </summary>
		private TagVersionRange<T> FindNext(ITextSnapshot snapshot, int afterOffset, int beforeOffset, ITagSearchOptions<T> options) {
			bool searchUp = (options != null) && (options.SearchUp);
			TagVersionRange<T> nearest = null;
			TagVersionRange<T> wrapped = null;
			int nearestOffset = 0;
			int wrappedOffset = 0;

			foreach (TagVersionRange<T> item in this.GetItems()) {
				if ((options != null) && (options.Filter != null) && (!options.Filter(item.Tag)))
					continue;
				if ((item.VersionRange == null) || (item.VersionRange.Document != snapshot.Document))
					continue;

				int start = item.VersionRange.Translate(snapshot).TextRange.FirstOffset;
				bool isAhead = (searchUp ? start < beforeOffset : start > afterOffset);
				if (isAhead) {
					if ((nearest == null) || (searchUp ? start > nearestOffset : start < nearestOffset)) {
						nearest = item;
						nearestOffset = start;
					}
				}
				else if ((wrapped == null) || (searchUp ? start > wrappedOffset : start < wrappedOffset)) {
					wrapped = item;
					wrappedOffset = start;
				}
			}

			if (nearest != null)
				return nearest;
			return ((options != null) && (options.CanWrap) ? wrapped : null);
		}

		/// <summary>
		/// Returns the first tag that starts on a line after the specified line (before it, when searching up).
		/// </summary>
		/// <param name="snapshotLine">The line, or <c>null</c> to return the first tag of the document (the last, when searching up).</param>
		/// <param name="options">The search options, or <c>null</c>.</param>
		/// <returns>The tag found, or <c>null</c>.</returns>
		public TagVersionRange<T> FindNext(ITextSnapshotLine snapshotLine, ITagSearchOptions<T> options) {
			ITextSnapshot snapshot;
			int afterOffset, beforeOffset;
			if (snapshotLine != null) {
				snapshot = snapshotLine.Snapshot;
				afterOffset = snapshotLine.EndOffset;
				beforeOffset = snapshotLine.StartOffset;
			}
			else {
				if (this.Document == null)
					return null;
				snapshot = this.Document.CurrentSnapshot;
				afterOffset = -1;
				beforeOffset = snapshot.Length + 1;
			}
			return this.FindNext(snapshot, afterOffset, beforeOffset, options);
		}

		/// <summary>
		/// Returns the first tag that starts after the specified offset (before it, when searching up).
		/// </summary>
		/// <param name="snapshotOffset">The offset.</param>
		/// <param name="options">The search options, or <c>null</c>.</param>
		/// <returns>The tag found, or <c>null</c>.</returns>
		public TagVersionRange<T> FindNext(TextSnapshotOffset snapshotOffset, ITagSearchOptions<T> options) {
			if (snapshotOffset.IsDeleted)
				return null;
			return this.FindNext(snapshotOffset.Snapshot, snapshotOffset.Offset, snapshotOffset.Offset, options);
		}

		#endregion

		/// <summary>
		/// Returns an enumerator over the tags with their ranges.
		/// </summary>
		/// <returns>An enumerator.</returns>
		public IEnumerator<TagVersionRange<T>> GetEnumerator() {
			return ((IEnumerable<TagVersionRange<T>>)this.GetItems()).GetEnumerator();
		}

		/// <summary>
		/// Returns an enumerator over the tags with their ranges.
		/// </summary>
		/// <returns>An enumerator.</returns>
		IEnumerator IEnumerable.GetEnumerator() {
			return this.GetEnumerator();
		}

		/// <summary>
		/// Returns a copy of the entries, which can be read while the collection changes.
		/// </summary>
		private TagVersionRange<T>[] GetItems() {
			lock (this.items)
				return this.items.ToArray();
		}

		/// <summary>
		/// Returns the tags that intersect the specified ranges, with their ranges translated to the snapshot of the
		/// ranges and in order of their start offsets.
		/// </summary>
		/// <param name="snapshotRanges">The ranges.</param>
		/// <param name="parameter">Not used.</param>
		/// <returns>The tags with their ranges in the snapshot of <paramref name="snapshotRanges"/>.</returns>
		public override IEnumerable<TagSnapshotRange<T>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter) {
			List<TagSnapshotRange<T>> result = new List<TagSnapshotRange<T>>();
			if ((snapshotRanges == null) || (snapshotRanges.Count == 0))
				return result;

			ITextSnapshot snapshot = snapshotRanges[0].Snapshot;
			foreach (TagVersionRange<T> item in this.GetItems()) {
				if ((item.VersionRange == null) || (item.VersionRange.Document != snapshot.Document))
					continue;

				TextSnapshotRange tagRange = item.VersionRange.Translate(snapshot);
				if (tagRange.IsDeleted)
					continue;
				foreach (TextSnapshotRange snapshotRange in snapshotRanges) {
					if (Intersects(snapshotRange, tagRange)) {
						result.Add(new TagSnapshotRange<T>(tagRange, item.Tag));
						break;
					}
				}
			}

			// OrderBy is stable, so tags that start together stay in the order they were added
			return result.OrderBy(tagRange => tagRange.SnapshotRange.StartOffset).ToList();
		}

		/// <summary>
		/// Returns whether a tag's range is in a searched range: the ranges overlap, or one is zero-length and lies
		/// within the other.
		/// </summary>
		private static bool Intersects(TextSnapshotRange snapshotRange, TextSnapshotRange tagRange) {
			return ((snapshotRange.IsZeroLength) && (tagRange.Contains(snapshotRange))) ||
				((tagRange.IsZeroLength) && (snapshotRange.Contains(tagRange))) ||
				(snapshotRange.OverlapsWith(tagRange));
		}

		/// <summary>
		/// Removes a tag.
		/// </summary>
		/// <param name="tag">The tag.</param>
		/// <returns><c>true</c> if the tag was removed; otherwise, <c>false</c>.</returns>
		public bool Remove(T tag) {
			return (this.RemoveAll(item => EqualityComparer<T>.Default.Equals(item.Tag, tag)) > 0);
		}

		/// <summary>
		/// Removes the tags that match a predicate.
		/// </summary>
		/// <param name="match">The predicate.</param>
		/// <returns>The number of tags removed.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="match"/> is <c>null</c>.</exception>
		public int RemoveAll(Predicate<TagVersionRange<T>> match) {
			if (match == null)
				throw new ArgumentNullException("match");

			List<TagVersionRange<T>> removed = new List<TagVersionRange<T>>();
			lock (this.items) {
				this.items.RemoveAll(item => {
					if (!match(item))
						return false;
					removed.Add(item);
					return true;
				});
			}

			if (removed.Count > 0) {
				using (this.CreateBatch()) {
					foreach (TagVersionRange<T> item in removed)
						this.NotifyChanged(item);
				}
			}
			return removed.Count;
		}

		/// <summary>
		/// Gets the entry of the specified tag.
		/// </summary>
		/// <param name="tag">The tag.</param>
		/// <value>The tag with its range, or <c>null</c> if the tag is not in the collection.</value>
		public TagVersionRange<T> this[T tag] {
			get {
				foreach (TagVersionRange<T> item in this.GetItems()) {
					if (EqualityComparer<T>.Default.Equals(item.Tag, tag))
						return item;
				}
				return null;
			}
		}

		/// <summary>
		/// Removes the tags that start on a line, or adds a tag for the line when there are none.
		/// </summary>
		/// <param name="snapshotLine">The line.</param>
		/// <param name="tag">The tag to add.</param>
		/// <returns>The added tag with its range, or <c>null</c> if tags were removed.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="snapshotLine"/> is <c>null</c>.</exception>
		public TagVersionRange<T> Toggle(ITextSnapshotLine snapshotLine, T tag) {
			if (snapshotLine == null)
				throw new ArgumentNullException("snapshotLine");

			ITextSnapshot snapshot = snapshotLine.Snapshot;
			int removedCount = this.RemoveAll(item => {
				if ((item.VersionRange == null) || (item.VersionRange.Document != snapshot.Document))
					return false;
				int start = item.VersionRange.Translate(snapshot).TextRange.FirstOffset;
				return (start >= snapshotLine.StartOffset) && (start <= snapshotLine.EndOffset);
			});
			return (removedCount > 0 ? null : this.Add(snapshotLine, tag));
		}

		/// <summary>
		/// Removes the tags that intersect a range, or adds a tag for the range when there are none.
		/// </summary>
		/// <param name="snapshotRange">The range.</param>
		/// <param name="tag">The tag to add.</param>
		/// <returns>The added tag with its range, or <c>null</c> if tags were removed.</returns>
		public TagVersionRange<T> Toggle(TextSnapshotRange snapshotRange, T tag) {
			ITextSnapshot snapshot = snapshotRange.Snapshot;
			int removedCount = this.RemoveAll(item =>
				(snapshot != null) && (item.VersionRange != null) && (item.VersionRange.Document == snapshot.Document) &&
				(Intersects(snapshotRange, item.VersionRange.Translate(snapshot))));
			return (removedCount > 0 ? null : this.Add(snapshotRange, tag));
		}

		#region Batch Class

		/// <summary>
		/// Represents a batch of changes, which raises one <see cref="TaggerBase{T}.TagsChanged"/> event when it ends.
		/// </summary>
		private class Batch : IDisposable {

			private CollectionTagger<T> owner;

			/// <summary>
			/// Initializes a new instance of the <see cref="Batch"/> class.
			/// </summary>
			public Batch(CollectionTagger<T> owner) {
				this.owner = owner;
				this.owner.batchDepth++;
			}

			/// <summary>
			/// Ends the batch.
			/// </summary>
			public void Dispose() {
				if (this.owner == null)
					return;
				CollectionTagger<T> ending = this.owner;
				this.owner = null;
				if (--ending.batchDepth == 0)
					ending.RaiseBatchTagsChanged();
			}
		}

		#endregion
	}
}
