namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes {

	/// <summary>
	/// Specifies how a brush is made from a palette color.
	/// </summary>
	public enum MicroSeriesBrushKind {

		/// <summary>
		/// The palette color as is.
		/// </summary>
		Default,

		/// <summary>
		/// A lighter shade of the palette color.
		/// </summary>
		Light,

		/// <summary>
		/// A darker shade of the palette color.
		/// </summary>
		Dark,

		/// <summary>
		/// The palette color, half transparent.
		/// </summary>
		SemiTransparent,

		/// <summary>
		/// A gradient from a darker to a lighter shade of the palette color.
		/// </summary>
		DarkToLightGradient,

		/// <summary>
		/// A gradient from a lighter to a darker shade of the palette color.
		/// </summary>
		LightToDarkGradient,

		/// <summary>
		/// The complement of the palette color.
		/// </summary>
		Complement,

		/// <summary>
		/// A lighter shade of the complement.
		/// </summary>
		ComplementLight,

		/// <summary>
		/// A darker shade of the complement.
		/// </summary>
		ComplementDark,

		/// <summary>
		/// The complement, half transparent.
		/// </summary>
		ComplementSemiTransparent,

		/// <summary>
		/// A gradient from a darker to a lighter shade of the complement.
		/// </summary>
		ComplementDarkToLightGradient,

		/// <summary>
		/// A gradient from a lighter to a darker shade of the complement.
		/// </summary>
		ComplementLightToDarkGradient,

	}

}
