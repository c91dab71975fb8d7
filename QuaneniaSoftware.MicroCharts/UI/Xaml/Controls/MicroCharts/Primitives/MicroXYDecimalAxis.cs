using System;
using System.Globalization;
using QuaneniaSoftware.UI.Xaml.Extensions;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {
	/// <summary>
	/// Represents an X-axis or Y-axis.
	/// </summary>
	internal class MicroXYDecimalAxis : MicroXYAxisBase {

		private decimal maximum;
		private decimal minimum;
		private decimal range;
		private int slotCount;

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroXYDecimalAxis"/> class.
		/// </summary>
		/// <param name="isXAxis">Indicates if the axis is an X-axis.</param>
		/// <param name="minimum">The minimum value or <c>null</c>.</param>
		/// <param name="maximum">The maximum value or <c>null</c>.</param>
		/// <param name="baseline">The baseline value or <c>null</c>.</param>
		public MicroXYDecimalAxis(bool isXAxis, object minimum, object maximum, object baseline)
			: base(typeof(decimal), isXAxis, minimum, maximum, (baseline ?? new decimal(0))) { }
		
		/// <summary>
		/// Returns an optimal size of an axis based on a size value.
		/// </summary>
		/// <param name="size">A size.</param>
		/// <returns>The final size.</returns>
		public override double GetOptimalSize(double size) {
			// Same rounding as the other axes: the size becomes a whole multiple of the slot
			// count.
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
			// A flat axis puts every value at one end: the bottom of a Y axis when that single
			// value is zero, otherwise position 0.
			if (this.range == 0) {
				if ((this.minimum == 0) && (!this.IsXAxis))
					return size;
				else
					return 0;
			}

			decimal dValue = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
			decimal offsetValue = dValue - this.minimum;
			double result;
			if (this.RequiresSlottedLayout) {
				double rowWidth = size / slotCount;
				// The ratio is computed in decimal and converted to double only for the pixel
				// arithmetic. With size 100 and 5 slots the range spans pixels 10 to 90.
				result = Math.Ceiling(rowWidth / 2.0) + (double)(offsetValue / this.range) * (size - rowWidth);
			}
			else
				result = (double)(offsetValue / this.range) * size;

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
				return this.minimum + (length != 0 ? ((decimal)((position - Math.Ceiling(rowWidth / 2.0)) / length) * this.range) : new decimal(0));
			}

			return this.minimum + ((decimal)(position / size) * this.range);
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
			base.UpdateMinMax(min, max);

			// A null bound converts to zero, so with no data the range is zero and there is one
			// slot.
			this.maximum = Convert.ToDecimal(this.Maximum, CultureInfo.InvariantCulture);
			this.minimum = Convert.ToDecimal(this.Minimum, CultureInfo.InvariantCulture);
			this.range = Math.Max(0, (this.maximum - this.minimum));
			// One slot per whole unit of range, plus one. Example: a range of 4.7 gives 5 slots.
			this.slotCount = (int)Math.Floor(Math.Abs((double)this.range)) + 1;
		}
	}
}
