namespace QuaneniaSoftware.Text {

	/// <summary>
	/// Provides the base requirements for an object that comments and uncomments lines of a language.
	/// </summary>
	public interface ILineCommenter {

		/// <summary>
		/// Removes the line comment delimiters from the lines of the specified range.
		/// </summary>
		/// <param name="snapshotRange">The <see cref="TextSnapshotRange"/> whose lines are uncommented.</param>
		/// <param name="options">The <see cref="ITextChangeOptions"/> of the text change.</param>
		void Uncomment(TextSnapshotRange snapshotRange, ITextChangeOptions options);

	}

}
