namespace QuaneniaSoftware.Text.Tagging {

	/// <summary>
	/// Represents a tag with a range that follows the changes of its document's text.
	/// </summary>
	/// <typeparam name="T">The type of the tag.</typeparam>
	public class TagVersionRange<T> where T : ITag {

		/// <summary>
		/// Initializes a new instance of the <see cref="TagVersionRange{T}"/> class.
		/// </summary>
		/// <param name="versionRange">The range that the tag covers.</param>
		/// <param name="tag">The tag.</param>
		public TagVersionRange(ITextVersionRange versionRange, T tag) {
			this.VersionRange = versionRange;
			this.Tag = tag;
		}

		/// <summary>
		/// Gets the tag.
		/// </summary>
		/// <value>The tag.</value>
		public T Tag { get; private set; }

		/// <summary>
		/// Gets the range that the tag covers, which can be translated to any snapshot of the document.
		/// </summary>
		/// <value>The <see cref="ITextVersionRange"/> that the tag covers.</value>
		public ITextVersionRange VersionRange { get; private set; }
	}
}
