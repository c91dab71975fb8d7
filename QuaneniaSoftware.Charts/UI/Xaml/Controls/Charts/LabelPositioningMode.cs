/*
 * Two label anchoring modes; FromBaseline is declared first, so it is the default value 0.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	public enum LabelPositioningMode {
		FromBaseline,
		FromAverage,
	}
}
