/*
 * Two color selection hints; Sequential has value 0 and is the default.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes {

	public enum ColorSelectionHint {
		Sequential,
		UniformDistribution,
	}
}
