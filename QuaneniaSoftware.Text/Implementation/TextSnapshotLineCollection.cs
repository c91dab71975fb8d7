namespace QuaneniaSoftware.Text.Implementation {

	using System;
	using System.Collections;
	using System.Collections.Generic;

	/// <summary>
	/// Represents the read-only collection of the lines of a snapshot; lines are made on request.
	/// </summary>
	internal class TextSnapshotLineCollection : ITextSnapshotLineCollection {

		private TextSnapshot snapshot;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextSnapshotLineCollection"/> class.
		/// </summary>
		/// <param name="snapshot">The snapshot.</param>
		public TextSnapshotLineCollection(TextSnapshot snapshot) {
			this.snapshot = snapshot;
		}

		void ICollection<ITextSnapshotLine>.Add(ITextSnapshotLine item) {
			throw new NotSupportedException();
		}

		void ICollection<ITextSnapshotLine>.Clear() {
			throw new NotSupportedException();
		}

		/// <summary>
		/// Returns whether the collection contains the line.
		/// </summary>
		public bool Contains(ITextSnapshotLine item) {
			return this.IndexOf(item) != -1;
		}

		/// <summary>
		/// Copies the lines to an array.
		/// </summary>
		public void CopyTo(ITextSnapshotLine[] array, int arrayIndex) {
			for (int index = 0; index < this.Count; index++)
				array[arrayIndex + index] = this[index];
		}

		/// <summary>
		/// Gets the number of lines.
		/// </summary>
		public int Count {
			get { return this.snapshot.LineCount; }
		}

		/// <summary>
		/// Returns an enumerator over the lines.
		/// </summary>
		public IEnumerator<ITextSnapshotLine> GetEnumerator() {
			for (int index = 0; index < this.Count; index++)
				yield return this[index];
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return this.GetEnumerator();
		}

		/// <summary>
		/// Returns the index of the line, or -1 when it is not a line of this snapshot.
		/// </summary>
		public int IndexOf(ITextSnapshotLine item) {
			return ((item != null) && (item.Snapshot == this.snapshot) && (item.Index >= 0) && (item.Index < this.Count)) ? item.Index : -1;
		}

		/// <summary>
		/// Returns the index of the line that contains the offset.
		/// </summary>
		public int IndexOf(int offset) {
			return this.snapshot.GetLineIndex(offset);
		}

		void IList<ITextSnapshotLine>.Insert(int index, ITextSnapshotLine item) {
			throw new NotSupportedException();
		}

		/// <summary>
		/// Gets whether the collection is read-only, which it always is.
		/// </summary>
		public bool IsReadOnly {
			get { return true; }
		}

		bool ICollection<ITextSnapshotLine>.Remove(ITextSnapshotLine item) {
			throw new NotSupportedException();
		}

		void IList<ITextSnapshotLine>.RemoveAt(int index) {
			throw new NotSupportedException();
		}

		/// <summary>
		/// Gets the line at the index.
		/// </summary>
		public ITextSnapshotLine this[int index] {
			get {
				if ((index < 0) || (index >= this.Count))
					throw new ArgumentOutOfRangeException("index");
				return new TextSnapshotLine(this.snapshot, index);
			}
			set { throw new NotSupportedException(); }
		}
	}
}
