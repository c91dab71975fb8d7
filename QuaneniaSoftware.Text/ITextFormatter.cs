namespace QuaneniaSoftware.Text {

	/// <summary>
	/// Provides the base requirements for an object that reformats the text of a language.
	/// </summary>
	public interface ITextFormatter {

		/// <summary>
		/// Formats the text in the specified range.
		/// </summary>
		/// <param name="snapshotRange">The <see cref="TextSnapshotRange"/> to format.</param>
		void Format(TextSnapshotRange snapshotRange);

	}

}
