namespace QuaneniaSoftware.Text.Tagging {

	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Provides an object that attaches tags of a type to ranges of a document's text.
	/// </summary>
	/// <typeparam name="T">The type of the tags.</typeparam>
	public interface ITagger<T> where T : ITag {

		/// <summary>
		/// Returns the tags that intersect the specified ranges.
		/// </summary>
		/// <param name="snapshotRanges">The ranges.</param>
		/// <param name="parameter">An optional parameter that some taggers use, such as the view that asks.</param>
		/// <returns>The tags with their ranges in the snapshot of <paramref name="snapshotRanges"/>.</returns>
		IEnumerable<TagSnapshotRange<T>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter);

		/// <summary>
		/// Occurs when tags have changed in a range of the text.
		/// </summary>
		event EventHandler<TagsChangedEventArgs> TagsChanged;
	}
}
