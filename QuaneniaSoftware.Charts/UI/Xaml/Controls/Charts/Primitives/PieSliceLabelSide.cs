/*
 * Three label sides; Inside has value 0 and is the default for an unset field.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	internal enum PieSliceLabelSide {
		Inside,
		Left,
		Right,
	}
}
