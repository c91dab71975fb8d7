namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Palettes {

	/// <summary>
	/// Specifies how series pick their colors from a <see cref="MicroPalette"/>.
	/// </summary>
	public enum MicroColorSelectionHint {

		/// <summary>
		/// Each series takes the next color.
		/// </summary>
		Sequential,

		/// <summary>
		/// When there are fewer series than base colors, the series are spread over the whole range of base colors.
		/// </summary>
		UniformDistribution,

	}

}
