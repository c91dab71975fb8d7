namespace QuaneniaSoftware.Text.Utility {

	using System.Collections.Generic;

	/// <summary>
	/// Provides an object that states where it is placed relative to other keyed objects.
	/// </summary>
	public interface IOrderable {

		/// <summary>
		/// Gets the placements of the object relative to other keyed objects.
		/// </summary>
		/// <value>The orderings, or <c>null</c>.</value>
		IEnumerable<Ordering> Orderings { get; }
	}
}
