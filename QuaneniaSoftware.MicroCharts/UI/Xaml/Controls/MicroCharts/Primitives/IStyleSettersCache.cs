using System.Collections.Generic;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {

	/// <summary>
	/// Provides the setters of a <see cref="Style"/>, read once per style.
	/// </summary>
	internal interface IStyleSettersCache {

		/// <summary>
		/// Returns the setters of the specified style.
		/// </summary>
		/// <param name="style">The <see cref="Style"/> whose setters are returned.</param>
		/// <returns>The <see cref="Setter"/> objects of the style; empty for a <c>null</c> style.</returns>
		IEnumerable<Setter> GetStyleSetters(Style style);

	}

}
