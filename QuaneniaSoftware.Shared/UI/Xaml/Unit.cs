namespace QuaneniaSoftware.UI.Xaml {

	/// <summary>
	/// Represents a length given either in pixels or as a percentage of the available length.
	/// </summary>
	public struct Unit {

		private readonly UnitType type;
		private readonly double value;

		/// <summary>
		/// Initializes a new instance of the <see cref="Unit"/> struct with a length in pixels.
		/// </summary>
		/// <param name="value">The length in pixels.</param>
		public Unit(double value) : this(value, UnitType.Pixel) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Unit"/> struct.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="type">The unit of <paramref name="value"/>.</param>
		public Unit(double value, UnitType type) {
			this.value = value;
			this.type = type;
		}

		/// <summary>
		/// Returns the length in pixels.
		/// </summary>
		/// <param name="availableLength">The available length in pixels, to which a percentage refers.</param>
		/// <returns>The length in pixels.</returns>
		public double GetPixels(double availableLength) {
			return (this.type == UnitType.Percent ? availableLength * this.value / 100d : this.value);
		}

		/// <summary>
		/// Creates a <see cref="Unit"/> that is a percentage of the available length.
		/// </summary>
		/// <param name="value">The percentage.</param>
		/// <returns>The <see cref="Unit"/>.</returns>
		public static Unit Percentage(double value) {
			return new Unit(value, UnitType.Percent);
		}

		/// <summary>
		/// Creates a <see cref="Unit"/> that is a length in pixels.
		/// </summary>
		/// <param name="value">The length in pixels.</param>
		/// <returns>The <see cref="Unit"/>.</returns>
		public static Unit Pixel(double value) {
			return new Unit(value, UnitType.Pixel);
		}

		/// <summary>
		/// Gets the unit of the value.
		/// </summary>
		public UnitType Type {
			get { return this.type; }
		}

		/// <summary>
		/// Gets the value.
		/// </summary>
		public double Value {
			get { return this.value; }
		}

	}

}
