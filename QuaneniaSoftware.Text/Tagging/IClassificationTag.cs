namespace QuaneniaSoftware.Text.Tagging {

	/// <summary>
	/// Provides a tag that gives a range of text a classification type, from which it takes its highlighting style.
	/// </summary>
	public interface IClassificationTag : ITag {

		/// <summary>
		/// Gets the classification type of the tagged range.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> of the tagged range.</value>
		IClassificationType ClassificationType { get; }
	}
}
