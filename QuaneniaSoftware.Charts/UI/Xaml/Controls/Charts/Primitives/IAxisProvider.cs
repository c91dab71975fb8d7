/*
 * Exposes the X and Y axis plotters as two separate enumerable sequences.
 */
using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	internal interface IAxisProvider {
		IEnumerable<IXYAxisPlotter> XAxes { get; }
		IEnumerable<IXYAxisPlotter> YAxes { get; }
	}
}
