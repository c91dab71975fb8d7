/*
 * Two collision modes; None has value 0 and is the default.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	public enum LabelCollisionMode {
		None,
		Stacked,
	}
}
