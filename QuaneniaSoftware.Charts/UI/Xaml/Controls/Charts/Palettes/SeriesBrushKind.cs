/*
 * Eight series brush variants; Default has value 0, which is what an unset field holds.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes {

	public enum SeriesBrushKind {
		Default,
		Light,
		Dark,
		SemiTransparent,
		SemiTransparentGradient,
		DarkToLightGradient,
		LightToDarkGradient,
		CylinderGradient,
	}
}
