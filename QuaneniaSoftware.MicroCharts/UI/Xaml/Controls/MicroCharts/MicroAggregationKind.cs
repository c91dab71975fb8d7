namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {

	/// <summary>
	/// Specifies how the values of the data points that fall into one aggregation group are combined.
	/// </summary>
	public enum MicroAggregationKind {

		/// <summary>
		/// The average of the values.
		/// </summary>
		Average,

		/// <summary>
		/// The largest value.
		/// </summary>
		Maximum,

		/// <summary>
		/// The smallest value.
		/// </summary>
		Minimum,

		/// <summary>
		/// The first value of the group.
		/// </summary>
		First,

		/// <summary>
		/// The last value of the group.
		/// </summary>
		Last,

	}

}
