namespace QuaneniaSoftware.Text.Tagging {

	using System;

	/// <summary>
	/// Provides the options of a search for the next tag of a collection tagger.
	/// </summary>
	/// <typeparam name="T">The type of the tags.</typeparam>
	public interface ITagSearchOptions<T> where T : ITag {

		/// <summary>
		/// Gets whether the search continues from the other end of the document when it reaches one end.
		/// </summary>
		/// <value><c>true</c> if the search wraps; otherwise, <c>false</c>.</value>
		bool CanWrap { get; }

		/// <summary>
		/// Gets a method that returns whether a tag may be found, or <c>null</c> to accept every tag.
		/// </summary>
		/// <value>The filter.</value>
		Func<T, bool> Filter { get; }

		/// <summary>
		/// Gets whether the search goes towards the start of the document.
		/// </summary>
		/// <value><c>true</c> if the search goes up; otherwise, <c>false</c>.</value>
		bool SearchUp { get; }
	}
}
