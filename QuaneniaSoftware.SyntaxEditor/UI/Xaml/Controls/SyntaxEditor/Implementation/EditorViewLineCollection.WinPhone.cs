using Windows.UI.Xaml.Media;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	/// <summary>
	/// Manages a read-only list of view lines.
	/// </summary>
	internal class EditorViewLineCollection : ReadOnlyObservableCollection<IEditorViewLine>, IEditorViewLineCollection {

		/// <summary>
		/// Created on first request and reused afterwards, so every caller of AsTextViewLines gets
		/// the same wrapper instance.
		/// </summary>
		private TextViewLineCollectionWrapper cachedWrapper;

		/// <summary>
		/// Initializes a new instance of the class that wraps the specified list.
		/// </summary>
		public EditorViewLineCollection(ObservableCollection<IEditorViewLine> list) : base(list) { }

		/// <summary>
		/// Returns a reference to the collection as an <see cref="ITextViewLineCollection"/> instance.
		/// </summary>
		public ITextViewLineCollection AsTextViewLines() {
			// The wrapper holds the collection itself rather than a copy, so it reflects later
			// changes to the underlying list.
			if (this.cachedWrapper == null) this.cachedWrapper = new TextViewLineCollectionWrapper(this);
			return this.cachedWrapper;
		}

		/// <summary>
		/// Gets the number of lines that are completely visible.
		/// </summary>
		public int FullyVisibleCount { get; internal set; }

		/// <summary>
		/// Gets the maximum width of all the view lines in the collection.
		/// </summary>
		public double GetMaximumWidth() {
			// An empty collection yields zero, which callers use as the widest line width.
			double result = 0f;
			foreach (IEditorViewLine viewLine in this) result = System.Math.Max(result, viewLine.Bounds.Width);
			return result;
		}

		/// <summary>
		/// Gets the range over the snapshot that is encompassed by lines in the collection.
		/// </summary>
		public QuaneniaSoftware.Text.TextSnapshotRange SnapshotRange {
			get {
				// With no lines there is no first or last line to span, so the deleted range
				// stands for "nothing covered".
				if (this.Count == 0) return QuaneniaSoftware.Text.TextSnapshotRange.Deleted;
				// The range runs from the first line's start offset to the last line's end offset,
				// using the snapshot of the first line's view; this assumes lines are stored in
				// document order.
				return new QuaneniaSoftware.Text.TextSnapshotRange(this.Items[0].View.CurrentSnapshot, this.Items[0].StartOffset, this.Items[this.Count - 1].EndOffset);
			}
		}

		#region TextViewLineCollectionWrapper Class

		/// <summary>
		/// Wrappers the collection to add legacy functionality to the list.
		/// </summary>
		private class TextViewLineCollectionWrapper : ITextViewLineCollection {

			private EditorViewLineCollection list;

			/// <summary>
			/// Called to create a new wrapper instance.
			/// </summary>
			/// <param name="list">The list of items the object is to wrap.</param>
			public TextViewLineCollectionWrapper(EditorViewLineCollection list) {
				this.list = list;
			}

			/// <summary>
			/// Returns an enumerator that iterates through the collection.
			/// </summary>
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
				return this.list.GetEnumerator();
			}

			/// <summary>
			/// Returns whether the <see cref="ITextViewLine" /> is in the list.
			/// </summary>
			/// <param name="viewLine">The <see cref="ITextViewLine" /> that is to be searched for in the list.</param>
			public bool Contains(ITextViewLine viewLine) {
				return (this.IndexOf(viewLine) != -1);
			}

			/// <summary>
			/// Returns the index of the <see cref="ITextViewLine" /> in the list, or -1 if it is not in the list.
			/// </summary>
			/// <param name="viewLine">The <see cref="ITextViewLine" /> to look for in the list.</param>
			public int IndexOf(ITextViewLine viewLine) {
				// Only IEditorViewLine instances can be in the wrapped list, so any other
				// ITextViewLine reports -1 instead of being searched.
				IEditorViewLine legacyViewLine = viewLine as IEditorViewLine;
				if (legacyViewLine == null) return -1;
				return this.list.IndexOf(legacyViewLine);
			}

			/// <summary>
			/// Gets the number of items in the collection.
			/// </summary>
			public int Count {
				get { return this.list.Count; }
			}

			/// <summary>
			/// Returns an enumerator that iterates through the collection.
			/// </summary>
			public IEnumerator<ITextViewLine> GetEnumerator() {
				// Indexes over the live list on each step, so the count is read again every
				// iteration rather than captured up front.
				for (int i = 0; i < this.list.Count; i++) yield return this.list[i];
			}

			/// <summary>
			/// Gets the range over the snapshot that is encompassed by lines in the collection.
			/// </summary>
			public QuaneniaSoftware.Text.TextSnapshotRange SnapshotRange {
				get { return this.list.SnapshotRange; }
			}

			/// <summary>
			/// Gets the <see cref="ITextViewLine"/> at the specified index.
			/// </summary>
			/// <value>The view line at the specified index.</value>
			public ITextViewLine this[int index] {
				// Indexing goes straight to the wrapped list, so an out-of-range index throws just
				// as the list itself would.
				get { return this.list[index]; }
			}
		}

		#endregion
	}
}
