namespace QuaneniaSoftware.Text {

	/// <summary>
	/// Provides the version of a snapshot within its document.
	/// </summary>
	public interface ITextVersion {

		/// <summary>
		/// Gets the version number, which starts at 0 and grows by one with each text change.
		/// </summary>
		/// <value>The version number.</value>
		int Number { get; }
	}
}
