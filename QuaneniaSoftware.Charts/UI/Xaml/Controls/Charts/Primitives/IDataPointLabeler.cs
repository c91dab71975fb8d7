/*
 * Contract for collecting labels through AddLabel, completing them with FinalizeLabels for a given
 * plot size and emptying them with ClearLabels; it also takes pointer moves and exposes
 * LabelExcess and a settable PlotMargin.
 */
using Windows.Foundation;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	internal interface IDataPointLabeler {
		void AddLabel(LabelInfo labelInfo);
		void ClearLabels();
		void FinalizeLabels(Size plotSize);
		Thickness LabelExcess { get; }
		Thickness PlotMargin { get; set; }
		void NotifyMouseMoved(Point mousePosition);
	}
}
