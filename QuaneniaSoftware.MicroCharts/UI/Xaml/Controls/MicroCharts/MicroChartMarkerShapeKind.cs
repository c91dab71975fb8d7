namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {

	/// <summary>
	/// Specifies the shape of a <see cref="MicroChartMarker"/>.
	/// </summary>
	public enum MicroChartMarkerShapeKind {

		/// <summary>
		/// A diamond.
		/// </summary>
		Diamond,

		/// <summary>
		/// An ellipse.
		/// </summary>
		Ellipse,

		/// <summary>
		/// A hexagon.
		/// </summary>
		Hexagon,

		/// <summary>
		/// A pentagon.
		/// </summary>
		Pentagon,

		/// <summary>
		/// An octagon.
		/// </summary>
		Octagon,

		/// <summary>
		/// A rectangle.
		/// </summary>
		Rectangle,

		/// <summary>
		/// A star with four points.
		/// </summary>
		Star4Points,

		/// <summary>
		/// A star with five points.
		/// </summary>
		Star5Points,

		/// <summary>
		/// A star with six points.
		/// </summary>
		Star6Points,

		/// <summary>
		/// A star with eight points.
		/// </summary>
		Star8Points,

		/// <summary>
		/// A triangle pointing up.
		/// </summary>
		Triangle,

	}

}
