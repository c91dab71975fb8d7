/*
 * Three stripe choices; unlike GridLineVisibility it has no Flags attribute and no member for both
 * axes at once.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	public enum GridStripeVisibility {
		None,
		X,
		Y,
	}
}
