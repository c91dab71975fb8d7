using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	/// <summary>
	/// Represents a collection of <see cref="IPrinterViewLine" /> objects.
	/// </summary>
	internal class PrinterViewLineCollection : ReadOnlyObservableCollection<IPrinterViewLine>, IPrinterViewLineCollection {

		private TextViewLineCollectionWrapper cachedWrapper;

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="list">The wrapped list.</param>
		public PrinterViewLineCollection(ObservableCollection<IPrinterViewLine> list) : base(list) { }

		/// <summary>
		/// Gets an <see cref="ITextViewLineCollection"/> object wrapping the same underlying data structure.
		/// </summary>
		/// <returns>An <see cref="ITextViewLineCollection"/> object wrapping the same underlying data structure.</returns>
		public ITextViewLineCollection AsTextViewLines() {
			// The wrapper is created on first use and reused after that, so every call returns the
			// same object, and it reads the live list rather than a copy.
			if (this.cachedWrapper == null)
				this.cachedWrapper = new TextViewLineCollectionWrapper(this);
			return this.cachedWrapper;
		}

		/// <summary>
		/// Gets the <see cref="TextSnapshotRange"/> spanned by the collection.
		/// </summary>
		public TextSnapshotRange SnapshotRange {
			get {
				// An empty collection has no first line to take a snapshot from, so the Deleted
				// range is returned instead.
				if (this.Count == 0)
					return TextSnapshotRange.Deleted;
				// The range runs from the first line's start offset to the last line's end offset
				// in the first line's view's current snapshot, so it assumes the lines are in
				// document order.
				return new TextSnapshotRange(this.Items[0].View.CurrentSnapshot, this.Items[0].StartOffset, this.Items[this.Count - 1].EndOffset);
			}
		}

		/// <summary>
		/// Wraps a <see cref="PrinterViewLineCollection" /> in an <see cref="ITextViewLineCollection" />.
		/// </summary>
		private class TextViewLineCollectionWrapper : ITextViewLineCollection {

			private PrinterViewLineCollection list;

			/// <summary>
			/// Initializes a new instance.
			/// </summary>
			/// <param name="list">The wrapped list.</param>
			public TextViewLineCollectionWrapper(PrinterViewLineCollection list) {
				this.list = list;
			}

			/// <summary>
			/// The non-generic enumerator goes to the wrapped collection directly and yields
			/// IPrinterViewLine items, while the generic one below yields the same items typed as
			/// ITextViewLine.
			/// </summary>
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
				return this.list.GetEnumerator();
			}

			/// <summary>
			/// Determines whether an item is contained in the collection.
			/// </summary>
			/// <param name="viewLine">The <see cref="ITextViewLine" /> for which to search.</param>
			/// <returns>
			/// <c>true</c> if the item is contained in the collection; otherwise <c>false</c>.
			/// </returns>
			public bool Contains(ITextViewLine viewLine) {
				return (this.IndexOf(viewLine) != -1);
			}

			/// <summary>
			/// Gets the index of a specified item in the collection.
			/// </summary>
			/// <param name="viewLine">The <see cref="ITextViewLine" /> for which to search.</param>
			/// <returns>The index of the item in the collection, or -1 if it is not found.</returns>
			public int IndexOf(ITextViewLine viewLine) {
				// A view line that is not an IPrinterViewLine cannot be in the wrapped list, so it
				// is reported as not found rather than passed on.
				IPrinterViewLine target = viewLine as IPrinterViewLine;
				if (target == null)
					return -1;

				return this.list.IndexOf(target);
			}

			/// <summary>
			/// Gets the number of items in the collection.
			/// </summary>
			/// <returns>The number of items in the collection.</returns>
			public int Count {
				get { return this.list.Count; }
			}

			/// <summary>
			/// Returns an enumerator that iterates through a collection.
			/// </summary>
			/// <returns>An enumerator object that can be used to iterate through the collection.</returns>
			public IEnumerator<ITextViewLine> GetEnumerator() {
				// Iterating by index reflects the list as it is at each step, so a change during
				// enumeration does not throw the way the list's own enumerator would.
				for (int i = 0; i < this.list.Count; i++)
					yield return this.list[i];
			}

			/// <summary>
			/// Gets the <see cref="TextSnapshotRange"/> spanned by the collection.
			/// </summary>
			public TextSnapshotRange SnapshotRange {
				get { return this.list.SnapshotRange; }
			}

			/// <summary>
			/// Gets the item at a specified index.
			/// </summary>
			/// <param name="index">The index.</param>
			/// <returns>The item at the index.</returns>
			public ITextViewLine this[int index] {
				get { return this.list[index]; }
			}

		}

	}

}
