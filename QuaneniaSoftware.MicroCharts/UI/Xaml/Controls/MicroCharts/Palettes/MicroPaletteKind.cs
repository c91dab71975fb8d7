namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes {

	/// <summary>
	/// Specifies the built-in set of base colors of a <see cref="MicroPalette"/>.
	/// </summary>
	public enum MicroPaletteKind {

		/// <summary>
		/// The standard colors.
		/// </summary>
		Default,

		/// <summary>
		/// The Autumn colors.
		/// </summary>
		Autumn,

		/// <summary>
		/// The Beach colors.
		/// </summary>
		Beach,

		/// <summary>
		/// The Earth colors.
		/// </summary>
		Earth,

		/// <summary>
		/// The Fishbowl colors.
		/// </summary>
		Fishbowl,

		/// <summary>
		/// The Forest colors.
		/// </summary>
		Forest,

		/// <summary>
		/// The IceCream colors.
		/// </summary>
		IceCream,

		/// <summary>
		/// The Melon colors.
		/// </summary>
		Melon,

		/// <summary>
		/// The Mesa colors.
		/// </summary>
		Mesa,

		/// <summary>
		/// The Plum colors.
		/// </summary>
		Plum,

		/// <summary>
		/// The Rainbow colors.
		/// </summary>
		Rainbow,

		/// <summary>
		/// The Retro colors.
		/// </summary>
		Retro,

		/// <summary>
		/// The Roman colors.
		/// </summary>
		Roman,

		/// <summary>
		/// The Rose colors.
		/// </summary>
		Rose,

		/// <summary>
		/// The Sand colors.
		/// </summary>
		Sand,

		/// <summary>
		/// The Sea colors.
		/// </summary>
		Sea,

		/// <summary>
		/// The Tulip colors.
		/// </summary>
		Tulip,

		/// <summary>
		/// The Vibrant colors.
		/// </summary>
		Vibrant,

	}

}
