namespace QuaneniaSoftware.Text.Analysis {

	/// <summary>
	/// Provides the options of a structure match.
	/// </summary>
	public interface IStructureMatchOptions {

		/// <summary>
		/// Gets whether the match is made to move the caret to the matching element, so that the results carry
		/// navigation offsets.
		/// </summary>
		/// <value><c>true</c> if the match is a navigation request; otherwise, <c>false</c>.</value>
		bool IsNavigationRequest { get; }
	}
}
