/*
 * Returns the Setter objects for a given Style.
 */
using System.Collections.Generic;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	internal interface IStyleSettersCache {
		IEnumerable<Setter> GetStyleSetters(Style style);
	}
}
