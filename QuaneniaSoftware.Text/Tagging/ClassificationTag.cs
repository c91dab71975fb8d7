namespace QuaneniaSoftware.Text.Tagging {

	/// <summary>
	/// Represents a tag that gives a range of text a classification type.
	/// </summary>
	public class ClassificationTag : IClassificationTag {

		/// <summary>
		/// Initializes a new instance of the <see cref="ClassificationTag"/> class.
		/// </summary>
		public ClassificationTag() {}

		/// <summary>
		/// Initializes a new instance of the <see cref="ClassificationTag"/> class.
		/// </summary>
		/// <param name="classificationType">The <see cref="IClassificationType"/> of the tagged range.</param>
		public ClassificationTag(IClassificationType classificationType) {
			this.ClassificationType = classificationType;
		}

		/// <summary>
		/// Gets or sets the classification type of the tagged range.
		/// </summary>
		/// <value>The <see cref="IClassificationType"/> of the tagged range.</value>
		public IClassificationType ClassificationType { get; set; }
	}
}
