namespace QuaneniaSoftware.Text.Tagging {

	using Windows.Foundation;

	/// <summary>
	/// Provides a tag that reserves space within a line of text, in which an adornment can be shown.
	/// </summary>
	public interface IIntraTextSpacerTag : ITag {

		/// <summary>
		/// Gets the distance from the top of the reserved space to its baseline.
		/// </summary>
		/// <value>The baseline.</value>
		double Baseline { get; }

		/// <summary>
		/// Gets the key that identifies the spacer and the adornment shown in it.
		/// </summary>
		/// <value>The key.</value>
		object Key { get; }

		/// <summary>
		/// Gets the size of the reserved space.
		/// </summary>
		/// <value>The size.</value>
		Size Size { get; }
	}
}
