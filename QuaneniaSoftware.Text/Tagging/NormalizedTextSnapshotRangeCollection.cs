namespace QuaneniaSoftware.Text.Tagging {

	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	/// <summary>
	/// Represents a read-only collection of ranges of one snapshot, sorted by offset, with overlapping and touching
	/// ranges merged into one.
	/// </summary>
	public class NormalizedTextSnapshotRangeCollection : ReadOnlyCollection<TextSnapshotRange> {

		/// <summary>
		/// Initializes a new instance of the <see cref="NormalizedTextSnapshotRangeCollection"/> class.
		/// </summary>
		/// <param name="snapshotRange">The only range of the collection.</param>
		public NormalizedTextSnapshotRangeCollection(TextSnapshotRange snapshotRange) : this(new TextSnapshotRange[] { snapshotRange }) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="NormalizedTextSnapshotRangeCollection"/> class.
		/// </summary>
		/// <param name="snapshotRanges">The ranges, all of the same snapshot.</param>
		/// <exception cref="ArgumentNullException"><paramref name="snapshotRanges"/> is <c>null</c>.</exception>
		/// <exception cref="ArgumentException">The ranges are of different snapshots.</exception>
		public NormalizedTextSnapshotRangeCollection(IEnumerable<TextSnapshotRange> snapshotRanges) : base(Normalize(snapshotRanges)) {}

		/// <summary>
		/// Returns the parts of a range that no range of the collection covers.
		/// </summary>
		/// <param name="snapshotRange">The range, which is translated to the snapshot of the collection.</param>
		/// <returns>The uncovered parts of <paramref name="snapshotRange"/>.</returns>
		public NormalizedTextSnapshotRangeCollection GetInverse(TextSnapshotRange snapshotRange) {
			if (this.Count == 0)
				return new NormalizedTextSnapshotRangeCollection(snapshotRange);

			ITextSnapshot snapshot = this[0].Snapshot;
			TextRange textRange = snapshotRange.TranslateTo(snapshot).TextRange.NormalizedTextRange;
			List<TextSnapshotRange> result = new List<TextSnapshotRange>();
			int offset = textRange.StartOffset;
			foreach (TextSnapshotRange range in this) {
				if (range.EndOffset <= offset)
					continue;
				if (range.StartOffset >= textRange.EndOffset)
					break;
				if (range.StartOffset > offset)
					result.Add(new TextSnapshotRange(snapshot, offset, range.StartOffset));
				offset = range.EndOffset;
			}
			if (offset < textRange.EndOffset)
				result.Add(new TextSnapshotRange(snapshot, offset, textRange.EndOffset));
			return new NormalizedTextSnapshotRangeCollection(result);
		}

		/// <summary>
		/// Returns the ranges sorted by offset, with overlapping and touching ranges merged.
		/// </summary>
		private static IList<TextSnapshotRange> Normalize(IEnumerable<TextSnapshotRange> snapshotRanges) {
			if (snapshotRanges == null)
				throw new ArgumentNullException("snapshotRanges");

			List<TextSnapshotRange> ranges = new List<TextSnapshotRange>();
			ITextSnapshot snapshot = null;
			foreach (TextSnapshotRange range in snapshotRanges) {
				if (range.IsDeleted)
					continue;
				if (snapshot == null)
					snapshot = range.Snapshot;
				else if (range.Snapshot != snapshot)
					throw new ArgumentException("All ranges must be of the same snapshot.", "snapshotRanges");
				ranges.Add(new TextSnapshotRange(snapshot, range.TextRange.NormalizedTextRange));
			}
			ranges.Sort((x, y) => x.StartOffset.CompareTo(y.StartOffset));

			List<TextSnapshotRange> result = new List<TextSnapshotRange>();
			foreach (TextSnapshotRange range in ranges) {
				int last = result.Count - 1;
				if ((last >= 0) && (range.StartOffset <= result[last].EndOffset)) {
					if (range.EndOffset > result[last].EndOffset)
						result[last] = new TextSnapshotRange(snapshot, result[last].StartOffset, range.EndOffset);
				}
				else
					result.Add(range);
			}
			return result;
		}
	}
}
