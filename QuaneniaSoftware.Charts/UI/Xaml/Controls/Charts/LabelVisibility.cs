/*
 * Four label visibility modes; Hidden has value 0, so an unset field means Hidden.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	public enum LabelVisibility {
		Hidden,
		Visible,
		PointerProximity,
		PointerAxis,
	}
}
