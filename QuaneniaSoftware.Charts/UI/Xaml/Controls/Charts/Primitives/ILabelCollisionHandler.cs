/*
 * Single-method contract that adjusts a set of DataPointLabels for collisions.
 */
using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	internal interface ILabelCollisionHandler {
		void FixLabelCollisions(IEnumerable<DataPointLabel> labels);
	}
}
