namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {

	/// <summary>
	/// Represents an X-axis or Y-axis of a <see cref="MicroXYChart"/>, which maps values to pixel positions and back.
	/// </summary>
	internal interface IMicroXYAxis {

		/// <summary>
		/// Gets the current baseline value through the axis.
		/// </summary>
		object Baseline { get; }

		/// <summary>
		/// Gets a value indicating if this axis is an x-axis.
		/// </summary>
		bool IsXAxis { get; }

		/// <summary>
		/// Gets the current maximum value.
		/// </summary>
		object Maximum { get; }

		/// <summary>
		/// Gets the current minimum value.
		/// </summary>
		object Minimum { get; }

		/// <summary>
		/// Gets the offset of the axis.
		/// </summary>
		double Offset { get; }

		/// <summary>
		/// Gets a value indicating if the axis requires a slotted layout due to the series present.
		/// </summary>
		bool RequiresSlottedLayout { get; }

		/// <summary>
		/// Gets the size of the axis.
		/// </summary>
		double Size { get; }

		/// <summary>
		/// Gets the number of slots in the axis.
		/// </summary>
		int SlotCount { get; }

		/// <summary>
		/// Adds a range's values to the range that's being calculated by the axis.
		/// </summary>
		/// <param name="range">The range.</param>
		void AddRange(MicroXYRange range);

		/// <summary>
		/// Adds a series' X or Y values to the values being calculated by the axis.
		/// </summary>
		/// <param name="series">The series.</param>
		void AddSeries(MicroXYSeriesBase series);

		/// <summary>
		/// Returns an optimal size of an axis based on a size value.
		/// </summary>
		/// <param name="size">A size.</param>
		/// <returns>The final size.</returns>
		double GetOptimalSize(double size);

		/// <summary>
		/// Returns the position of a percentage value on the axis.
		/// </summary>
		/// <param name="key">The value on the group axis.</param>
		/// <param name="value">The value on the percentage axis.</param>
		/// <returns>The position.</returns>
		double GetPercentagePosition(object key, object value);

		/// <summary>
		/// Returns the position of a value on the axis.
		/// </summary>
		/// <param name="value">A value.</param>
		/// <returns>The position.</returns>
		double GetPosition(object value);

		/// <summary>
		/// Returns the value that corresponds to a particular position.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns>The value.</returns>
		object GetValue(double position);

	}

}
