namespace QuaneniaSoftware.Text.Analysis.Implementation {

	using System.Collections.Generic;

	/// <summary>
	/// Represents the result of a structure match.
	/// </summary>
	public class StructureMatchResultSet : IStructureMatchResultSet {

		/// <summary>
		/// Initializes a new instance of the <see cref="StructureMatchResultSet"/> class.
		/// </summary>
		/// <param name="results">The matched elements, in document order.</param>
		public StructureMatchResultSet(IEnumerable<IStructureMatchResult> results) {
			this.Results = new List<IStructureMatchResult>(results);
		}

		/// <summary>
		/// Gets the matched elements, in document order.
		/// </summary>
		/// <value>The matched elements.</value>
		public IList<IStructureMatchResult> Results { get; private set; }
	}
}
