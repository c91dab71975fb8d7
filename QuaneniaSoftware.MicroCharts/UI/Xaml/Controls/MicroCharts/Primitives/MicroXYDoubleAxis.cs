using QuaneniaSoftware.UI.Xaml.Extensions;
using System;
using System.Globalization;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {

	/// <summary>
	/// Represents an X-axis or Y-axis.
	/// </summary>
	internal class MicroXYDoubleAxis : MicroXYAxisBase {

		private double maximum;
		private double minimum;
		private double range;
		private int slotCount;

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroXYDoubleAxis"/> class.
		/// </summary>
		/// <param name="isXAxis">Indicates if the axis is an X-axis.</param>
		/// <param name="minimum">The minimum value or <c>null</c>.</param>
		/// <param name="maximum">The maximum value or <c>null</c>.</param>
		/// <param name="baseline">The baseline value or <c>null</c>.</param>
		public MicroXYDoubleAxis(bool isXAxis, object minimum, object maximum, object baseline)
			: base(typeof(double), isXAxis, minimum, maximum, (baseline ?? 0.0)) { }

		/// <summary>
		/// Returns an optimal size of an axis based on a size value.
		/// </summary>
		/// <param name="size">A size.</param>
		/// <returns>The final size.</returns>
		public override double GetOptimalSize(double size) {
			if (this.RequiresSlottedLayout)
				return (Math.Floor(size / this.slotCount) * this.slotCount);
			else
				return size;
		}
		
		/// <summary>
		/// Returns the position of a value on the axis.
		/// </summary>
		/// <param name="value">A value.</param>
		/// <returns>The position.</returns>
		public override double GetPosition(object value) {
			double size = this.Size;
			if (this.range == 0) {
				// A flat axis puts every value at one end: the bottom of a Y axis when that single
				// value is zero, otherwise position 0.
				if ((this.minimum == 0) && (!this.IsXAxis))
					return size;
				else
					return 0;
			}

			double dValue = Convert.ToDouble(value, CultureInfo.InvariantCulture);
			// Values outside the bounds are not clamped and can map outside the axis.
			double offsetValue = dValue - this.minimum;
			double result;
			if (this.RequiresSlottedLayout) {
				double rowWidth = size / slotCount;
				result = Math.Ceiling(rowWidth / 2.0) + (offsetValue / this.range * (size - rowWidth));
			}
			else
				result = (offsetValue / this.range * size);

			if (!this.IsXAxis)
				result = (size - result);

			return (Math.Floor(result + this.Offset));
		}
		
		/// <summary>
		/// Returns the position of a percentage value on the axis.
		/// </summary>
		/// <param name="key">The value on the group axis.</param>
		/// <param name="value">The value on the percentage axis.</param>
		/// <returns>The position.</returns>
		public override double GetPercentagePosition(object key, object value) {
			return this.GetPosition(this.GetPercentage(key, value));
		}

		/// <summary>
		/// Returns the value that corresponds to a particular position.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns>The value.</returns>
		public override object GetValue(double position) {
			position -= this.Offset;
			double size = this.Size;

			if (!this.IsXAxis)
				position = (size - position);

			if (this.RequiresSlottedLayout) {
				double rowWidth = size / slotCount;
				double length = size - rowWidth;
				// Inverse of GetPosition without the flooring; with one slot the length is zero
				// and the minimum is returned.
				return this.minimum + (length != 0 ? ((position - Math.Ceiling(rowWidth / 2.0)) / length * this.range) : 0);
			}

			return this.minimum + (position / size * this.range);
		}
		
		/// <summary>
		/// Gets the number of slots in the axis.
		/// </summary>
		/// <value>The number of slots in the axis.</value>
		public override int SlotCount {
			get {
				return this.slotCount;
			}
		}
		
		/// <summary>
		/// Updates the max/min values.
		/// </summary>
		/// <param name="min">The minimum value.</param>
		/// <param name="max">The maximum value.</param>
		protected override void UpdateMinMax(object min, object max) {
			// Incoming bounds become doubles first, so the base Max and Min compare two doubles.
			// That takes the tolerance path in DataTypeHelper.Compare instead of CompareTo on
			// mixed types.
			if (min != null)
				min = Convert.ToDouble(min, CultureInfo.InvariantCulture);
			if (max != null)
				max = Convert.ToDouble(max, CultureInfo.InvariantCulture);

			base.UpdateMinMax(min, max);

			this.maximum = Convert.ToDouble(this.Maximum, CultureInfo.InvariantCulture);
			this.minimum = Convert.ToDouble(this.Minimum, CultureInfo.InvariantCulture);
			// Clamped so the range is never negative.
			this.range = Math.Max(0, this.maximum - this.minimum);
			// One slot per whole unit of range, plus one. Example: a range of 9.99 gives 10 slots.
			this.slotCount = (int)Math.Floor(Math.Abs(this.range)) + 1;
		}
	}
}
