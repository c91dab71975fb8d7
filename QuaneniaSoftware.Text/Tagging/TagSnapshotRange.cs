namespace QuaneniaSoftware.Text.Tagging {

	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Represents a tag with the range of a snapshot that it covers.
	/// </summary>
	/// <typeparam name="T">The type of the tag.</typeparam>
	public class TagSnapshotRange<T> : IEquatable<TagSnapshotRange<T>> where T : ITag {

		/// <summary>
		/// Initializes a new instance of the <see cref="TagSnapshotRange{T}"/> class.
		/// </summary>
		/// <param name="snapshotRange">The range that the tag covers.</param>
		/// <param name="tag">The tag.</param>
		public TagSnapshotRange(TextSnapshotRange snapshotRange, T tag) {
			this.SnapshotRange = snapshotRange;
			this.Tag = tag;
		}

		/// <summary>
		/// Returns whether the object is a <see cref="TagSnapshotRange{T}"/> with the same tag and range.
		/// </summary>
		/// <param name="obj">The object to compare with.</param>
		/// <returns><c>true</c> if the objects are equal; otherwise, <c>false</c>.</returns>
		public override bool Equals(object obj) {
			return this.Equals(obj as TagSnapshotRange<T>);
		}

		/// <summary>
		/// Returns whether the other instance has the same tag and range.
		/// </summary>
		/// <param name="other">The instance to compare with.</param>
		/// <returns><c>true</c> if the instances are equal; otherwise, <c>false</c>.</returns>
		public bool Equals(TagSnapshotRange<T> other) {
			return (other != null) && (this.SnapshotRange == other.SnapshotRange) && EqualityComparer<T>.Default.Equals(this.Tag, other.Tag);
		}

		/// <summary>
		/// Returns a hash code for the instance.
		/// </summary>
		/// <returns>A hash code.</returns>
		public override int GetHashCode() {
			return this.SnapshotRange.GetHashCode() ^ (this.Tag != null ? this.Tag.GetHashCode() : 0);
		}

		/// <summary>
		/// Gets the range that the tag covers.
		/// </summary>
		/// <value>The <see cref="TextSnapshotRange"/> that the tag covers.</value>
		public TextSnapshotRange SnapshotRange { get; private set; }

		/// <summary>
		/// Gets the tag.
		/// </summary>
		/// <value>The tag.</value>
		public T Tag { get; private set; }
	}
}
