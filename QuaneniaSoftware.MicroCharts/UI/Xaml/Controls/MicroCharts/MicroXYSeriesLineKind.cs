namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {

	/// <summary>
	/// Specifies how the points of a line are joined.
	/// </summary>
	public enum MicroXYSeriesLineKind {

		/// <summary>
		/// Straight segments join the points.
		/// </summary>
		Normal,

		/// <summary>
		/// A smooth curve runs through the points.
		/// </summary>
		Spline,

		/// <summary>
		/// Each value is held until the next point, where the line steps to the new value.
		/// </summary>
		Step,

	}

}
