using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives
{
	/// <summary>
	/// Represents a span of calendar time as a count of a <see cref="TimeUnit"/>, such as 3 months,
	/// which a <see cref="TimeSpan"/> cannot express because months and years vary in length.
	/// </summary>
	internal struct DateTimeInterval
	{
		/// <summary>
		/// Initializes a new <see cref="DateTimeInterval"/> instance.
		/// </summary>
		/// <param name="interval">The number of units.</param>
		/// <param name="unit">The unit.</param>
		public DateTimeInterval(double interval, TimeUnit unit)
			: this()
		{
			this.Interval = interval;
			this.Unit = unit;
		}

		/// <summary>
		/// Gets the number of units.
		/// </summary>
		public double Interval { get; private set; }

		/// <summary>
		/// Gets the unit.
		/// </summary>
		public TimeUnit Unit { get; private set; }
	}
}
