namespace QuaneniaSoftware.Text.Analysis {

	using System.Collections.Generic;

	/// <summary>
	/// Provides the result of a structure match: the matched elements in document order.
	/// </summary>
	public interface IStructureMatchResultSet {

		/// <summary>
		/// Gets the matched elements, in document order.
		/// </summary>
		/// <value>The matched elements.</value>
		IList<IStructureMatchResult> Results { get; }
	}
}
