/*
 * Eighteen named palettes; Default has value 0, so an unset field picks Default.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes {

	public enum PaletteKind {
		Default,
		Autumn,
		Beach,
		Earth,
		Fishbowl,
		Forest,
		IceCream,
		Melon,
		Mesa,
		Plum,
		Rainbow,
		Retro,
		Roman,
		Rose,
		Sand,
		Sea,
		Tulip,
		Vibrant,
	}
}
