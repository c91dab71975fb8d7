namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	/// <summary>
	/// Represents a tick along an axis: its position in pixels along the plot and its label text.
	/// </summary>
	public class AxisTick {

		/// <summary>
		/// Initializes a new instance of the <see cref="AxisTick"/> class.
		/// </summary>
		/// <param name="position">The position of the tick, in pixels from the start of the plot.</param>
		public AxisTick(double position) {
			this.Position = position;
		}

		/// <summary>
		/// Gets or sets the label text; <c>null</c> for a minor tick.
		/// </summary>
		public string Label { get; set; }

		/// <summary>
		/// Gets the position of the tick, in pixels from the start of the plot.
		/// </summary>
		public double Position { get; private set; }
	}
}
