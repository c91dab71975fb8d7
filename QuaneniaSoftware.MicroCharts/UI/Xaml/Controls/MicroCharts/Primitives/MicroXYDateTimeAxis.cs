using System;
using System.Globalization;
using QuaneniaSoftware.UI.Xaml.Extensions;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {
	/// <summary>
	/// Represents an X-axis or Y-axis.
	/// </summary>
	internal class MicroXYDateTimeAxis : MicroXYAxisBase {

		private DateTime maximum;
		private DateTime minimum;
		private double range;
		private int slotCount;

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroXYDateTimeAxis"/> class.
		/// </summary>
		/// <param name="isXAxis">Indicates if the axis is an X-axis.</param>
		/// <param name="minimum">The minimum value or <c>null</c>.</param>
		/// <param name="maximum">The maximum value or <c>null</c>.</param>
		/// <param name="baseline">The baseline value or <c>null</c>.</param>
		public MicroXYDateTimeAxis(bool isXAxis, object minimum, object maximum, object baseline)
			: base(typeof(DateTime), isXAxis, minimum, maximum, (baseline ?? DateTime.MinValue)) { }
		
		/// <summary>
		/// Returns an optimal size of an axis based on a size value.
		/// </summary>
		/// <param name="size">A size.</param>
		/// <returns>The final size.</returns>
		public override double GetOptimalSize(double size) {
			// Rounds the size down to a whole multiple of the slot count so every slot gets the
			// same pixel width. Example: size 103 with 5 slots gives 100.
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
			// With zero range every value maps to position 0.
			if (this.range == 0)
				return 0;

			DateTime dtValue = Convert.ToDateTime(value, CultureInfo.InvariantCulture);
			// Dates before the minimum are clamped to the start; dates past the maximum are not
			// clamped.
			double offsetValue = Math.Max(0, (dtValue - this.minimum).TotalMilliseconds);
			double size = this.Size;
			double result;
			if (this.RequiresSlottedLayout) {
				double rowWidth = size / slotCount;
				// Values are spread between slot centres. Example: size 100 with 5 slots gives
				// rowWidth 20, so the minimum lands at 10 and the maximum at 90.
				result = Math.Ceiling(rowWidth / 2.0) + (offsetValue / this.range * (size - rowWidth));
			}
			else
				result = (offsetValue / this.range * size);

			// Screen positions grow downward, so the Y axis is flipped to put larger values
			// higher.
			if (!this.IsXAxis)
				result = (size - result);

			// Floored to whole pixels after the offset is added.
			return (Math.Floor(result + this.Offset));
		}
		
		/// <summary>
		/// Returns the position of a percentage value on the axis.
		/// </summary>
		/// <param name="key">The value on the group axis.</param>
		/// <param name="value">The value on the percentage axis.</param>
		/// <returns>The position.</returns>
		public override double GetPercentagePosition(object key, object value) {
			// Since stacked percentage series only require the value to determine the proper posiiton on this particular axis we don't need to pass the key to this method
			return this.GetPosition(value);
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
				// Inverse of GetPosition without the flooring. With one slot the length is zero
				// and the minimum is returned.
				return (this.minimum + TimeSpan.FromMilliseconds(length != 0 ? ((position - Math.Ceiling(rowWidth / 2.0)) / length * this.range) : 0));
			}

			return (this.minimum + TimeSpan.FromMilliseconds((position / size) * this.range));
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

			// A null bound converts to DateTime.MinValue, so an axis with no data has zero range
			// and one slot.
			this.maximum = Convert.ToDateTime(this.Maximum, CultureInfo.InvariantCulture);
			this.minimum = Convert.ToDateTime(this.Minimum, CultureInfo.InvariantCulture);
			this.range = Math.Max(0, (this.maximum - this.minimum).TotalMilliseconds);

			double minimumBarWidth = 0;
			// Ranges under 1 ms use 0.1 ms slots and ranges under 10 ms use 1 ms slots; larger
			// ranges use a power of ten one step below the range's magnitude. Example: 3,600,000 ms
			// gives a width of 100,000 ms and 37 slots.
			if (this.range < 1)
				minimumBarWidth = 0.1;
			else if (this.range < 10)
				minimumBarWidth = 1.0;
			else
				minimumBarWidth = Math.Pow(10.0f, Math.Floor(Math.Log10(this.range)) - 1.0);

			this.slotCount = (int)Math.Floor(Math.Abs(this.range / minimumBarWidth)) + 1;
		}
	}
}
