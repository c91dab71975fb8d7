using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {
	/// <summary>
	/// Supports the comparison of objects using a specified culture.
	/// </summary>
	internal sealed class Comparer : IComparer {

		/// <summary>
		/// Presents a default instance of a <see cref="Comparer"/>, using <see cref="CultureInfo.CurrentCulture">CurrentCulture</see>.
		/// </summary>
		public static readonly Comparer Default = new Comparer(CultureInfo.CurrentCulture);

		/// <summary>
		/// Null only when the parameterless constructor is used; Compare then skips culture-aware
		/// string comparison and sends strings to IComparable.
		/// </summary>
		private CompareInfo compareInfo;

		/// <summary>
		/// Initializes a new instance of the <see cref="Comparer"/> class.
		/// </summary>
		private Comparer() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="Comparer"/> class.
		/// </summary>
		/// <param name="culture">The culture to use.</param>
		public Comparer(CultureInfo culture) {
			if (culture == null)
				throw new ArgumentNullException("culture");

			this.compareInfo = culture.CompareInfo;
		}

		/// <summary>
		/// Compares two objects.
		/// </summary>
		/// <param name="x">The first object.</param>
		/// <param name="y">The second object.</param>
		/// <returns>An integer.</returns>
		public int Compare(object x, object y) {
			// This is a reference check: it catches the same instance or two nulls, not equal
			// values in separate boxes. Null sorts before any value.
			if (x == y)
				return 0;
			if (x == null)
				return -1;
			if (y == null)
				return 1;

			string sX = (this.compareInfo != null ? x as string : null);
			string sY = (this.compareInfo != null ? y as string : null);
			if ((sX != null) && (sY != null))
				return this.compareInfo.Compare(sX, sY);

			// Non-string pairs use x's own CompareTo, so x must implement IComparable and y must
			// be a type it accepts; a double against a decimal makes CompareTo throw
			// ArgumentException.
			IComparable comparable = x as IComparable;
			if (comparable == null)
				throw new ArgumentException("The parameter must implement IComparable.", "x");
			return comparable.CompareTo(y);
		}
	}

	/// <summary>
	/// Represents an X-axis or Y-axis.
	/// </summary>
	internal abstract class MicroXYAxisBase : IMicroXYAxis {
		
		/// <summary>
		/// The bounds hold values of the axis type, or null until a bound is given or data arrives.
		/// </summary>
		private object baseline;
		private bool isMaximumSet;
		private bool isMaximumBelowBaseline;
		private bool isMinimumSet;
		private bool isMinimumAboveBaseline;
		private bool isXAxis;
		private object maximum;
		private object minimum;
		private bool requiresSlottedLayout;
		private Type type;
		private MicroXYSeriesBase lastStackedPercentageSeries;

		/// <summary>
		/// Returns the position of a value on the axis.
		/// </summary>
		/// <param name="value">A value.</param>
		/// <returns>The position.</returns>
		public abstract double GetPosition(object value);
		
		/// <summary>
		/// Returns the position of a percentage value on the axis.
		/// </summary>
		/// <param name="key">The value on the group axis.</param>
		/// <param name="value">The value on the percentage axis.</param>
		/// <returns>The position.</returns>
		public abstract double GetPercentagePosition(object key, object value);
		
		/// <summary>
		/// Returns the value that corresponds to a particular position.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns>The value.</returns>
		public abstract object GetValue(double position);

		/// <summary>
		/// Gets the number of slots in the axis.
		/// </summary>
		/// <value>The number of slots in the axis.</value>
		public abstract int SlotCount { get; }

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroXYAxisBase"/> class.
		/// </summary>
		/// <param name="type">The type used by data.</param>
		/// <param name="isXAxis">Indicates if the axis is an X-axis.</param>
		/// <param name="minimum">The minimum value or <c>null</c>.</param>
		/// <param name="maximum">The maximum value or <c>null</c>.</param>
		/// <param name="baseline">The baseline value or <c>null</c>.</param>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected MicroXYAxisBase(Type type, bool isXAxis, object minimum, object maximum, object baseline) {
			if (type == null)
				throw new ArgumentNullException("type");

			this.type = type;
			this.isXAxis = isXAxis;
			// The baseline is converted first because UpdateMinMax compares the minimum and
			// maximum against it.
			this.baseline = DataTypeHelper.ConvertBaselineTo(type, baseline);

			// Initialize user-defined min/max values
			if ((maximum != null) && (!DataTypeHelper.TryConvertTo(this.type, ref maximum)))
				maximum = null;

			// A bound that cannot be converted is dropped, and the axis takes that bound from the
			// data instead.
			if ((minimum != null) && (!DataTypeHelper.TryConvertTo(this.type, ref minimum)))
				minimum = null;
			// Runs while both "set" flags are still false, so the given bounds are stored. The
			// flags assigned below then freeze them, and later AddRange and AddSeries calls only
			// move bounds that were left null. Overrides run here before the derived constructor
			// body.
			UpdateMinMax(minimum, maximum);

			// Initialize flags to indicate if min/max values have been strictly defined
			this.isMaximumSet = maximum != null;
			this.isMinimumSet = minimum != null;
		}

		/// <summary>
		/// Gets the current baseline value through the axis.
		/// </summary>
		/// <value>The current baseline value through the axis.</value>
		public object Baseline {
			get {
				return this.baseline;
			}
		}

		/// <summary>
		/// Gets the current maximum value.
		/// </summary>
		/// <value>The current maximum value.</value>
		public object Maximum {
			get {
				return this.maximum;
			}
		}

		/// <summary>
		/// Gets the current minimum value.
		/// </summary>
		/// <value>The current minimum value.</value>
		public object Minimum {
			get {
				return this.minimum;
			}
		}

		/// <summary>
		/// Adds a range's values to the range that's being calculated by the axis.
		/// </summary>
		/// <param name="range">The range.</param>
		public void AddRange(MicroXYRange range) {
			if (range == null)
				return;

			object max = range.Maximum;
			// Range bounds that cannot be converted to the axis type are ignored rather than
			// failing.
			if ((max != null) && (!DataTypeHelper.TryConvertTo(this.type, ref max)))
				max = null;
			object min = range.Minimum;
			if ((min != null) && (!DataTypeHelper.TryConvertTo(this.type, ref min)))
				min = null;

			UpdateMinMax(min, max);
		}

		/// <summary>
		/// Adds a series' X or Y values to the values being calculated by the axis.
		/// </summary>
		/// <param name="series">The series.</param>
		public void AddSeries(MicroXYSeriesBase series) {
			if (series == null)
				return;
			
			MicroXYDataPointCollectionView view = series.DataPoints;
			// An empty series widens nothing, cannot switch on slotted layout and cannot become
			// the percentage series.
			if ((view == null) || (view.Count == 0))
				return;

			bool isMyAxis = false;

			if (isXAxis) {
				UpdateMinMax(view.MinXValueResolved, view.MaxXValueResolved);
				isMyAxis = (series.LogicalOrientation == Orientation.Horizontal);
			}
			else {
				UpdateMinMax(view.MinYValueResolved, view.MaxYValueResolved);
				isMyAxis = (series.LogicalOrientation == Orientation.Vertical);
			}

			// The axis a series' categories run along is the one it may switch to slotted layout
			// (the X axis for horizontal series, as the data view lays them out); once on, it
			// stays on. On its value axis a series can only be kept as the stacked percentage
			// series, and the last one added replaces any earlier one.
			if (isMyAxis) {
				requiresSlottedLayout |= series.RequiresSlottedLayout;
			}
			else {
				// Save the last stacked percentage series
				if (series.StackKind == MicroXYSeriesStackKind.Percentage)
					this.lastStackedPercentageSeries = series;
			}
		}

		/// <summary>
		/// Returns an optimal size of an axis based on a size value.
		/// </summary>
		/// <param name="size">A size.</param>
		/// <returns>The final size.</returns>
		public virtual double GetOptimalSize(double size) {
			return size;
		}

		/// <summary>
		/// Returns the percentage value that should be calculated based on the baseline.
		/// </summary>
		/// <param name="key">A value on the group axis.</param>
		/// <param name="value">The value to calculate against.</param>
		/// <returns>The percentage value relavitve against the baseline.</returns>
		protected virtual object GetPercentage(object key, object value) {
			// Return original value if there isn't a stacked percentage series
			if (this.lastStackedPercentageSeries == null)
				return value;

			// Find the value for comparison based on the key
			object comparisonValue = null;
			if (this.isXAxis) {
				// The key is a value on the other axis, so the X axis finds the data point by its
				// Y value and reads its X value; the Y axis does the reverse.
				MicroXYDataPoint dataPoint = this.lastStackedPercentageSeries.DataPoints.GetItemFromYValue(key);
				if (dataPoint != null)
					comparisonValue = dataPoint.XValueResolved;
			}
			else {
				MicroXYDataPoint dataPoint = this.lastStackedPercentageSeries.DataPoints.GetItemFromXValue(key);
				if (dataPoint != null)
					comparisonValue = dataPoint.YValueResolved;
			}

			// Return the value if the value for comparison was not found
			if (comparisonValue == null)
				return value;

			// Default to maximum value (usually if all values are entirely above or entirely below the baseline value on a different axis)
			if (this.isMaximumBelowBaseline)
				return DataTypeHelper.Multiply(DataTypeHelper.Divide(value, comparisonValue), this.minimum);
			else if (this.isMinimumAboveBaseline)
				return DataTypeHelper.Multiply(DataTypeHelper.Divide(value, comparisonValue), this.maximum);

			// Return the percentage value relative to the baseline
			int result = DataTypeHelper.Compare(comparisonValue, this.baseline);
			// A comparison value equal to the baseline counts as the positive side. Example: value
			// 30, comparison 60, maximum 100 gives 50. A zero comparison value makes Divide return
			// 0.
			if (result >= 0)
				return DataTypeHelper.Multiply(DataTypeHelper.Divide(value, comparisonValue), this.maximum);
			else
				return DataTypeHelper.Multiply(DataTypeHelper.Divide(value, comparisonValue), this.minimum);
		}

		/// <summary>
		/// Gets a value indicating if this axis is an x-axis.
		/// </summary>
		/// <value><c>true</c> if this axis is an x-axis; otherwise <c>false</c>.</value>
		public bool IsXAxis {
			get {
				return this.isXAxis;
			}
		}

		/// <summary>
		/// Gets the offset of the axis.
		/// </summary>
		/// <value>The <see cref="double"/> offset.</value>
		public double Offset { get; internal set; }

		/// <summary>
		/// Gets a value indicating if the axis requires a slotted layout due to the series present.
		/// </summary>
		/// <value><c>true</c> if the axis requires a slotted layout due to the series present; otherwise, <c>false</c>.</value>
		public bool RequiresSlottedLayout {
			get {
				return this.requiresSlottedLayout;
			}
		}

		/// <summary>
		/// Gets the size of the axis.
		/// </summary>
		/// <value>The size of the axis.</value>
		public double Size { get; internal set; }

		/// <summary>
		/// Updates the max/min values.
		/// </summary>
		/// <param name="min">The minimum value.</param>
		/// <param name="max">The maximum value.</param>
		protected virtual void UpdateMinMax(object min, object max) {
			// Update maximum value
			if ((max != null) && (!this.isMaximumSet))
				this.maximum = DataTypeHelper.Max(this.maximum, max);
			
			// Update minimum value
			if ((min != null) && (!this.isMinimumSet))
				this.minimum = DataTypeHelper.Min(this.minimum, min);

			// Recomputed on every call. While the maximum is still null, Compare ranks it below
			// any baseline, so isMaximumBelowBaseline stays true until a maximum exists.
			this.isMaximumBelowBaseline = DataTypeHelper.Compare(this.maximum, this.baseline) < 0;
			this.isMinimumAboveBaseline = DataTypeHelper.Compare(this.minimum, this.baseline) > 0;
		}
	}
}
