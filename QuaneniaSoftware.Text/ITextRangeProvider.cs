namespace QuaneniaSoftware.Text {

	/// <summary>
	/// Provides an object that covers a range of offsets.
	/// </summary>
	public interface ITextRangeProvider {

		/// <summary>
		/// Gets the range of offsets the object covers.
		/// </summary>
		/// <value>The range.</value>
		TextRange TextRange { get; }
	}
}
