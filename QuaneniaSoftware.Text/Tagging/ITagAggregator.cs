namespace QuaneniaSoftware.Text.Tagging {

	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Provides an object that gathers the tags of a type from all the taggers that supply them.
	/// </summary>
	/// <typeparam name="T">The type of the tags.</typeparam>
	public interface ITagAggregator<T> : IDisposable where T : ITag {

		/// <summary>
		/// Returns the tags of all taggers that intersect the specified range.
		/// </summary>
		/// <param name="snapshotRange">The range.</param>
		/// <returns>The tags with their ranges.</returns>
		IEnumerable<TagSnapshotRange<T>> GetTags(TextSnapshotRange snapshotRange);

		/// <summary>
		/// Returns the tags of all taggers that intersect the specified ranges.
		/// </summary>
		/// <param name="snapshotRanges">The ranges, all of one snapshot.</param>
		/// <returns>The tags with their ranges.</returns>
		IEnumerable<TagSnapshotRange<T>> GetTags(IEnumerable<TextSnapshotRange> snapshotRanges);

		/// <summary>
		/// Returns the tags of all taggers that intersect the specified ranges.
		/// </summary>
		/// <param name="snapshotRanges">The ranges.</param>
		/// <param name="parameter">An optional parameter that is handed to the taggers.</param>
		/// <returns>The tags with their ranges.</returns>
		IEnumerable<TagSnapshotRange<T>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter);

		/// <summary>
		/// Occurs when the tags of any tagger have changed in a range of the text.
		/// </summary>
		event EventHandler<TagsChangedEventArgs> TagsChanged;
	}
}
