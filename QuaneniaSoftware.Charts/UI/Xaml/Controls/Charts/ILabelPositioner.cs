/*
 * Contract for placing one DataPointLabel and finding its rotation point; both methods receive the
 * whole label set along with that label.
 */
using System.Collections.Generic;
using Windows.Foundation;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	public interface ILabelPositioner {
		void SetLabelPosition(DataPointLabel label, IEnumerable<DataPointLabel> allLabels);
		Point GetRotationPointForLabel(DataPointLabel label, IEnumerable<DataPointLabel> allLabels);
	}
}
