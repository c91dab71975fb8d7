namespace QuaneniaSoftware.Text.Analysis.Implementation {

	/// <summary>
	/// Represents the options of a structure match.
	/// </summary>
	public class StructureMatchOptions : IStructureMatchOptions {

		/// <summary>
		/// Gets or sets whether the match is made to move the caret to the matching element, so that the results
		/// carry navigation offsets.
		/// </summary>
		/// <value><c>true</c> if the match is a navigation request; otherwise, <c>false</c>.</value>
		public bool IsNavigationRequest { get; set; }
	}
}
