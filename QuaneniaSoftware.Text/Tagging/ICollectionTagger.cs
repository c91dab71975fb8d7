namespace QuaneniaSoftware.Text.Tagging {

	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Provides a tagger that holds a collection of tags, each with a range that follows the text changes.
	/// </summary>
	/// <typeparam name="T">The type of the tags.</typeparam>
	public interface ICollectionTagger<T> : ITagger<T>, IEnumerable<TagVersionRange<T>> where T : ITag {

		/// <summary>
		/// Adds a tag for a line.
		/// </summary>
		/// <param name="snapshotLine">The line.</param>
		/// <param name="tag">The tag.</param>
		/// <returns>The added tag with its range.</returns>
		TagVersionRange<T> Add(ITextSnapshotLine snapshotLine, T tag);

		/// <summary>
		/// Adds a tag for a range.
		/// </summary>
		/// <param name="snapshotRange">The range.</param>
		/// <param name="tag">The tag.</param>
		/// <returns>The added tag with its range.</returns>
		TagVersionRange<T> Add(TextSnapshotRange snapshotRange, T tag);

		/// <summary>
		/// Removes all tags.
		/// </summary>
		void Clear();

		/// <summary>
		/// Gets the number of tags.
		/// </summary>
		/// <value>The number of tags.</value>
		int Count { get; }

		/// <summary>
		/// Returns the first tag that starts on a line after the specified line (before it, when searching up).
		/// </summary>
		/// <param name="snapshotLine">The line, or <c>null</c> to return the first tag of the document.</param>
		/// <param name="options">The search options, or <c>null</c>.</param>
		/// <returns>The tag found, or <c>null</c>.</returns>
		TagVersionRange<T> FindNext(ITextSnapshotLine snapshotLine, ITagSearchOptions<T> options);

		/// <summary>
		/// Returns the first tag that starts after the specified offset (before it, when searching up).
		/// </summary>
		/// <param name="snapshotOffset">The offset.</param>
		/// <param name="options">The search options, or <c>null</c>.</param>
		/// <returns>The tag found, or <c>null</c>.</returns>
		TagVersionRange<T> FindNext(TextSnapshotOffset snapshotOffset, ITagSearchOptions<T> options);

		/// <summary>
		/// Removes a tag.
		/// </summary>
		/// <param name="tag">The tag.</param>
		/// <returns><c>true</c> if the tag was removed; otherwise, <c>false</c>.</returns>
		bool Remove(T tag);

		/// <summary>
		/// Removes the tags that match a predicate.
		/// </summary>
		/// <param name="match">The predicate.</param>
		/// <returns>The number of tags removed.</returns>
		int RemoveAll(Predicate<TagVersionRange<T>> match);

		/// <summary>
		/// Gets the entry of the specified tag.
		/// </summary>
		/// <param name="tag">The tag.</param>
		/// <value>The tag with its range, or <c>null</c> if the tag is not in the collection.</value>
		TagVersionRange<T> this[T tag] { get; }

		/// <summary>
		/// Removes the tags that start on a line, or adds a tag for the line when there are none.
		/// </summary>
		/// <param name="snapshotLine">The line.</param>
		/// <param name="tag">The tag to add.</param>
		/// <returns>The added tag with its range, or <c>null</c> if tags were removed.</returns>
		TagVersionRange<T> Toggle(ITextSnapshotLine snapshotLine, T tag);

		/// <summary>
		/// Removes the tags that intersect a range, or adds a tag for the range when there are none.
		/// </summary>
		/// <param name="snapshotRange">The range.</param>
		/// <param name="tag">The tag to add.</param>
		/// <returns>The added tag with its range, or <c>null</c> if tags were removed.</returns>
		TagVersionRange<T> Toggle(TextSnapshotRange snapshotRange, T tag);
	}
}
