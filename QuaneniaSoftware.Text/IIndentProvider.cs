namespace QuaneniaSoftware.Text {

	/// <summary>
	/// Provides the base requirements for an object that determines the indent of lines of a language.
	/// </summary>
	public interface IIndentProvider {

		/// <summary>
		/// Returns the indent amount, in columns, for the line that contains the specified offset.
		/// </summary>
		/// <param name="snapshotOffset">The <see cref="TextSnapshotOffset"/> of the line.</param>
		/// <param name="defaultAmount">The indent amount to use when the provider finds none.</param>
		/// <returns>The indent amount, in columns.</returns>
		int GetIndentAmount(TextSnapshotOffset snapshotOffset, int defaultAmount);

		/// <summary>
		/// Gets the <see cref="IndentMode"/> of the provider.
		/// </summary>
		/// <value>The <see cref="IndentMode"/> of the provider.</value>
		IndentMode Mode { get; }

	}

}
