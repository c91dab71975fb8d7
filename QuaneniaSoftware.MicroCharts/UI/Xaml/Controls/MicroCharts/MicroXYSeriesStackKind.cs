namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {

	/// <summary>
	/// Specifies how a series stacks on the previous series of the same kind.
	/// </summary>
	public enum MicroXYSeriesStackKind {

		/// <summary>
		/// The series does not stack.
		/// </summary>
		None,

		/// <summary>
		/// The series' values are added to those of the previous stacked series.
		/// </summary>
		Normal,

		/// <summary>
		/// The series stacks, and its values are shown as a share of the stack total.
		/// </summary>
		Percentage,

	}

}
