#nullable disable
namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts;

using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Windows.UI.Xaml.Controls;
 
/// <summary>Represents a view into a collection of points that represents a collection of <see cref="System.Double"/> values normalized over 0.0-1.0.</summary>
[SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
public sealed class MicroXYDataPointCollectionView : MicroDataPointCollectionViewBase<MicroXYDataPoint> {
	private object            baselineValue = null;
	private Boolean           isHorizontal = false;
	private object            maxXValue = null;
	private object            maxXValueResolved = null;
	private object            minXValue = null;
	private object            minXValueResolved = null;
	private object            maxYValue = null;
	private object            maxYValueResolved = null;
	private object            minYValue = null;
	private object            minYValueResolved = null;
	private Boolean           requiresNormalizedValues = false;
	private IEnumerable       sourceCollection = null;
	private MicroXYDataPoint  firstDataPoint = null;
	private MicroXYDataPoint  lastDataPoint = null;
	private MicroXYDataPoint  maxXDataPoint = null;
	private MicroXYDataPoint  maxYDataPoint = null;
	private MicroXYDataPoint  minXDataPoint = null;
	private MicroXYDataPoint  minYDataPoint = null;
	private Type              xType = null;
	private Type              yType  = null;
	private PropertyPathResolver xPathResolver = null;
	private PropertyPathResolver yPathResolver = null;
	private MicroXYDataPointCollectionView stackedDataPoints = null;
	private Dictionary<object, MicroXYDataPoint>  xyMapping = null;
	private Dictionary<object, MicroXYDataPoint>  yxMapping = null;

	private Boolean           isAggregationEnabled;
	private Int32             optimalAggregationCount;
	private MicroAggregationKind secondaryAggregationKind;
	private MicroAggregationKind primaryAggregationKind;

	/// <summary>
	/// Initializes a new instance of the <see cref="MicroXYDataPointCollectionView"/> class.
	/// </summary>
	/// <param name="series">The <see cref="MicroXYSeriesBase"/> instance that owns the data points.</param>
	/// <param name="baselineValue">The baseline value.</param>
	/// <param name="optimalAggregationCount">The optimal aggregation count.</param>
	public MicroXYDataPointCollectionView(MicroXYSeriesBase series, object baselineValue, int optimalAggregationCount) {
		// When the items source is missing or is not enumerable, only the types and resolvers are
		// set. Every later query then sees an empty view.
		if (series == null) throw new ArgumentNullException(nameof(series));

		xType = series.GetXType();
		yType = series.GetYType();
		xPathResolver = series.GetXPathResolver();
		yPathResolver = series.GetYPathResolver();

		// An items source that is not an IEnumerable becomes null here.
		sourceCollection = series.ItemsSource as IEnumerable;

		// Convert from string if needed
		if (sourceCollection is string stringValue) 
			sourceCollection = MicroSeriesItemsSourceConverter.ConvertFromStringInternal(stringValue);
		if (sourceCollection != null) {
			isHorizontal              = series.LogicalOrientation == Orientation.Horizontal;
			this.requiresNormalizedValues = series.RequiresNormalizedValues;

			xType             = series.GetXType();
			yType             = series.GetYType();
			xPathResolver     = series.GetXPathResolver();
			yPathResolver     = series.GetYPathResolver();

			isAggregationEnabled        = series.IsAggregationEnabled;
			this.optimalAggregationCount  = optimalAggregationCount;
			primaryAggregationKind        = series.PrimaryAggregationKind;
			secondaryAggregationKind      = series.SecondaryAggregationKind;

			// With no previous stacked series, stackedDataPoints stays null and values are used
			// unchanged.
			if (series.StackKind != MicroXYSeriesStackKind.None) {
				// Get the previous series's data points since this series will be stacking on top of it
				MicroXYSeriesBase previousSeries = series.GetPreviousStackedSeries();
				if (previousSeries != null) this.stackedDataPoints = previousSeries.DataPoints;
			}

			// The baseline is converted to the value-axis type: Y for horizontal series and X
			// otherwise.
			if (isHorizontal) {
				this.baselineValue = DataTypeHelper.ConvertBaselineTo(yType, baselineValue);

				// The mapping is built only for stacking series, and a series stacked above this
				// one uses it for lookups.
				if (series.StackKind != MicroXYSeriesStackKind.None) this.xyMapping = new Dictionary<object, MicroXYDataPoint>();	// Will be used to find the matching Y value for an existing X value
			}
			else {
				this.baselineValue = DataTypeHelper.ConvertBaselineTo(xType, baselineValue);

				if (series.StackKind != MicroXYSeriesStackKind.None) this.yxMapping = new Dictionary<object, MicroXYDataPoint>();	// Will be used to find the matching X value for an existing Y value
			}
		}
	}

	/// <summary>
	/// Creates the final resulting collection.
	/// </summary>
	/// <returns>An <see cref="ICollection"/>.</returns>
	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
	private IEnumerable<MicroXYDataPoint> CreateFinalCollection() {
		// A null interim collection means no source, and Initialize then reports zero points.
		IEnumerable<MicroXYDataPoint> interimCollection = CreateInterimCollection();
		if (interimCollection != null) {

			// Resolve actual values against previous series in the stack
			Boolean normalizeX = !this.isHorizontal && this.requiresNormalizedValues;
			// Only the value axis is normalized: Y for horizontal series and X for vertical ones.
			Boolean normalizeY =  this.isHorizontal && this.requiresNormalizedValues;
			foreach (MicroXYDataPoint dataPoint in interimCollection) {
				object xValue = dataPoint.XValue;
				object yValue = dataPoint.YValue;

				// Optionally normalize
				if (normalizeX) xValue = DataTypeHelper.NormalizeValue(this.xType, xValue, this.baselineValue);
				if (normalizeY) yValue = DataTypeHelper.NormalizeValue(this.yType, yValue, this.baselineValue);

				// Locate the stacked counterpart
				MicroXYDataPoint stackedDataPoint = null;
				if (this.stackedDataPoints != null) {
					if (this.isHorizontal) {
						// The lookup uses the raw X value, matching the raw keys stored in the
						// previous view's mapping. It returns null when that view built no
						// mapping, and the point then keeps its own value.
						stackedDataPoint = this.stackedDataPoints.GetItemFromXValue(dataPoint.XValue);
						if (stackedDataPoint != null) {
							// This uses the previous series' resolved value rather than its raw
							// value, so each series adds onto the running total of every series
							// beneath it.
							object stackedYValue = stackedDataPoint.YValueResolved;
							yValue = DataTypeHelper.Add(yValue, stackedYValue);

							// Ensure that values never flip sign in a stack -- this happens with LinePointer when there are multiple points that match the same X
							Int32 yCompare        = DataTypeHelper.Compare(yValue,        stackedYValue);
							Int32 yBaselineCompare = DataTypeHelper.Compare(stackedYValue, this.baselineValue);
							if (
								(yCompare < 0 && yBaselineCompare > 0) ||
								(yCompare > 0 && yBaselineCompare < 0)
							) yValue = stackedYValue;
						}
					}
					else {
						stackedDataPoint = this.stackedDataPoints.GetItemFromYValue(dataPoint.YValue);
						if (stackedDataPoint != null) {
							object stackedXValue = stackedDataPoint.XValueResolved;
							xValue = DataTypeHelper.Add(xValue, stackedXValue);

							// Ensure that values never flip sign in a stack -- this happens with LinePointer when there are multiple points that match the same X
							Int32 xCompare        = DataTypeHelper.Compare(xValue,        stackedXValue);
							Int32 xBaselineCompare = DataTypeHelper.Compare(stackedXValue, this.baselineValue);
							if (
								(xCompare < 0 && xBaselineCompare > 0) ||
								(xCompare > 0 && xBaselineCompare < 0)
							) xValue = stackedXValue;
						}
					}
				}

				// Create final data point
				dataPoint.StackedDataPoint = stackedDataPoint;
				dataPoint.XValueResolved   = xValue;
				dataPoint.YValueResolved   = yValue;

				// Each point is changed in place before it is yielded, so its resolved values
				// reflect the stack at that moment.
				yield return dataPoint;
			}
		}
	}

	/// <summary>
	/// Creates the interim collection.
	/// </summary>
	/// <returns>An <see cref="ICollection"/>.</returns>
	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
	private IEnumerable<MicroXYDataPoint> CreateInterimCollection() {
		if (sourceCollection != null) {
			// Create interim data points from source collection
			IEnumerable<Object> sourceEnumerable = sourceCollection as IEnumerable<Object> ?? sourceCollection.OfType<Object>();
			Int32 index = 0;

			if (this.isAggregationEnabled) {
				// Counting enumerates the source once before grouping enumerates it again.
				int rawCount = sourceEnumerable.Count();
				// Integer division gives the number of source items per group. For example, 1000
				// items with an optimal count of 100 gives 10 per group. 150 items gives 1, and
				// the ungrouped path is used. 1005 items gives 10 per group, so 101 groups form
				// and the last holds 5 items.
				int bucketSize = rawCount / this.optimalAggregationCount;
				if (bucketSize > 1) {
					// The primary kind applies to the value axis, which is Y when horizontal and X
					// otherwise. The secondary kind applies to the category axis.
					var xAggregation = this.isHorizontal ? this.secondaryAggregationKind : this.primaryAggregationKind;
					var yAggregation = this.isHorizontal ? this.primaryAggregationKind   : this.secondaryAggregationKind;

					var groups = sourceEnumerable
						.Select((v, i) => new { Value = v, Index = i })
						.GroupBy(x => x.Index / bucketSize);

					foreach (var group in groups) {
						object xValue = null, yValue = null;
						int xIndex = 0, yIndex = 0;

						// When neither resolver exists, the inner loop is skipped and both values
						// come from the group index below.
						if (this.xPathResolver != null || this.yPathResolver != null) {
							foreach (var point in group) {
								if (this.xPathResolver != null) {
									var val = this.xPathResolver.GetValue(point.Value);
									switch (xAggregation) {
										// The running count feeds the incremental average, which
										// expects it to include the new value. It advances only in
										// the Average case.
										case MicroAggregationKind.Average: xIndex++; xValue = DataTypeHelper.Average(xValue, xIndex, val); break;
										case MicroAggregationKind.Maximum: if (xValue == null || DataTypeHelper.Compare(val, xValue) > 0) xValue = val; break;
										case MicroAggregationKind.Minimum: if (xValue == null || DataTypeHelper.Compare(val, xValue) < 0) xValue = val; break;
										// A null result from the resolver leaves the value unset,
										// so a later item in the group can still become the first.
										case MicroAggregationKind.First:   if (xValue == null) xValue = val; break;
										case MicroAggregationKind.Last:    xValue = val; break;
									}
								}
								if (this.yPathResolver != null) {
									var val = this.yPathResolver.GetValue(point.Value);
									switch (yAggregation) {
										case MicroAggregationKind.Average: yIndex++; yValue = DataTypeHelper.Average(yValue, yIndex, val); break;
										case MicroAggregationKind.Maximum: if (yValue == null || DataTypeHelper.Compare(val, yValue) > 0) yValue = val; break;
										case MicroAggregationKind.Minimum: if (yValue == null || DataTypeHelper.Compare(val, yValue) < 0) yValue = val; break;
										case MicroAggregationKind.First:   if (yValue == null) yValue = val; break;
										case MicroAggregationKind.Last:    yValue = val; break;
									}
								}
							}
						}

						// Index defaults here count groups, not source items. For example, with 10
						// items per group, the third group gets 2.
						if (this.xPathResolver == null) xValue = DataTypeHelper.ConvertTo(this.xType, index);
						if (this.yPathResolver == null) yValue = DataTypeHelper.ConvertTo(this.yType, index);

						yield return new MicroXYDataPoint { Index = index++, XValue = xValue, YValue = yValue };
					}
					// The grouped points replace the ungrouped path entirely.
					yield break;
				}
			}

			foreach (Object sourceItem in this.sourceCollection) {
				// Resolve the XValue		
				object xValue = 0;
				if (this.xPathResolver != null)
					xValue = this.xPathResolver.GetValue(sourceItem);
				else // Default to the index
					xValue = DataTypeHelper.ConvertTo(this.xType, index);

				// Resolve the YValue		
				object yValue = 0;
				if (this.yPathResolver != null)
					yValue = this.yPathResolver.GetValue(sourceItem);
				else // Default to the index
					yValue = DataTypeHelper.ConvertTo(this.yType, index);

				yield return new MicroXYDataPoint { Index = index++, XValue = xValue, YValue = yValue };
			}
		}
	}
	/// <summary>
	/// Gets the first data point.
	/// </summary>
	/// <value>A <see cref="MicroXYDataPoint"/> or <c>null</c>.</value>
	public MicroXYDataPoint FirstDataPoint {
		get {
			// Values are computed lazily on first access, so every getter ensures initialization
			// first.
			this.EnsureInitialized();
			return this.firstDataPoint;
		}
	}

	/// <summary>
	/// Performs the action necessary to initialize this instance.
	/// </summary>
	/// <remarks>At the point this method is called, <see cref="MicroDataPointCollectionViewBase{T}.IsInitializing"/> will be <c>true</c>.</remarks>
	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
	protected override void Initialize() {
		// The base call must run before the fields below are reset and rebuilt.
		base.Initialize();	// NOTE: This should remain the first line in this method

		this.maxXValue = null;
		this.maxXValueResolved = null;
		this.maxYValue = null;
		this.maxYValueResolved = null;
		this.minXValue = null;
		this.minXValueResolved = null;
		this.minYValue = null;
		this.minYValueResolved = null;
		this.firstDataPoint = null;
		this.lastDataPoint = null;
		this.maxXDataPoint = null;
		this.maxYDataPoint = null;
		this.minXDataPoint = null;
		this.minYDataPoint = null;

		// Enumeration is lazy, so stacking and normalization happen when the points are
		// materialized below, and mapping inside the loop.
		IEnumerable<MicroXYDataPoint> collection = this.CreateFinalCollection();
		if (collection != null) {
			// The points are materialized here so the stored Collection holds these same objects,
			// and later enumerations neither create new points nor resolve stacked values again.
			collection = collection.ToList();

			Boolean doXNormalize = !this.isHorizontal && this.requiresNormalizedValues;
			Boolean doYNormalize = this.isHorizontal  && this.requiresNormalizedValues;
			Int32 index = 0;
			foreach (MicroXYDataPoint dataPoint in collection) {
				// The first point is captured only on the first pass, and the last point is
				// overwritten on every pass.
				if (index == 0) this.firstDataPoint = dataPoint;
				this.lastDataPoint = dataPoint;

				// Indexes are reassigned in final order, so they stay sequential whatever the
				// interim path produced.
				dataPoint.Index = index++;

				// Maximum X
				if ((this.maxXValue == null) || (DataTypeHelper.Compare(dataPoint.XValue, this.maxXValue) > 0)) {
					this.maxXValue = dataPoint.XValue;
					this.maxXDataPoint = dataPoint;
				}
				if ((this.maxXValueResolved == null) || (DataTypeHelper.Compare(dataPoint.XValueResolved, this.maxXValueResolved) > 0))
					this.maxXValueResolved = dataPoint.XValueResolved;

				// Minimum X
				if ((this.minXValue == null) || (DataTypeHelper.Compare(dataPoint.XValue, this.minXValue) < 0)) {
					this.minXValue = dataPoint.XValue;
					this.minXDataPoint = dataPoint;
				}
				if ((this.minXValueResolved == null) || (DataTypeHelper.Compare(dataPoint.XValueResolved, this.minXValueResolved) < 0))
					this.minXValueResolved = dataPoint.XValueResolved;

				// Maximum Y
				if ((this.maxYValue == null) || (DataTypeHelper.Compare(dataPoint.YValue, this.maxYValue) > 0)) {
					this.maxYValue = dataPoint.YValue;
					this.maxYDataPoint = dataPoint;
				}
				if ((this.maxYValueResolved == null) || (DataTypeHelper.Compare(dataPoint.YValueResolved, this.maxYValueResolved) > 0))
					this.maxYValueResolved = dataPoint.YValueResolved;

				// Minimum Y
				if ((this.minYValue == null) || (DataTypeHelper.Compare(dataPoint.YValue, this.minYValue) < 0)) {
					this.minYValue = dataPoint.YValue;
					this.minYDataPoint = dataPoint;
				}
				if ((this.minYValueResolved == null) || (DataTypeHelper.Compare(dataPoint.YValueResolved, this.minYValueResolved) < 0))
					this.minYValueResolved = dataPoint.YValueResolved;

				// Create the XY-mapping
				if (this.xyMapping != null && dataPoint.XValue != null) {
					// When several points share an X value, the later one overwrites the earlier,
					// so a lookup returns the last match.
					this.xyMapping[dataPoint.XValue] = dataPoint;
				}

				// Create the YX-mapping
				if (this.yxMapping != null && dataPoint.YValue != null) {
					this.yxMapping[dataPoint.YValue] = dataPoint;
				}
			}

			// The resolved range is widened so it always covers the normalized span of -1 to 1.
			// For example, a resolved maximum of 0.4 becomes 1.
			if (doXNormalize) {
				object maxXValue = DataTypeHelper.ConvertTo(this.xType, 1.0);
				object minXValue = DataTypeHelper.ConvertTo(this.xType, -1.0);

				// Expand the range to be normalized if necessary to ensure the 1 and -1 normalized values fit within the range
				if (DataTypeHelper.Compare(this.maxXValueResolved, maxXValue) < 0) this.maxXValueResolved = maxXValue;
				if (DataTypeHelper.Compare(this.minXValueResolved, minXValue) > 0) this.minXValueResolved = minXValue;
			}
			if (doYNormalize) {
				object maxYValue = DataTypeHelper.ConvertTo(this.yType, 1.0);
				object minYValue = DataTypeHelper.ConvertTo(this.yType, -1.0);

				// Expand the range to be normalized if necessary to ensure the 1 and -1 normalized values fit within the range
				if (DataTypeHelper.Compare(this.maxYValueResolved, maxYValue) < 0) this.maxYValueResolved = maxYValue;
				if (DataTypeHelper.Compare(this.minYValueResolved, minYValue) > 0) this.minYValueResolved = minYValue;
			}

			// Count comes from the points actually enumerated, not from the source's own count.
			this.Collection = collection;
			this.Count = index;
		}
		else {
			// No source items
			this.Collection = null;
			// An absent source gives a null collection with a count of 0 instead of an empty list.
			this.Count = 0;
		}
	}

	/// <summary>
	/// Gets the last data point.
	/// </summary>
	/// <value>A <see cref="MicroXYDataPoint"/> or <c>null</c>.</value>
	public MicroXYDataPoint LastDataPoint {
		get {
			this.EnsureInitialized();
			return this.lastDataPoint;
		}
	}

	/// <summary>
	/// Gets the data point that has the maximum X value.
	/// </summary>
	/// <value>A <see cref="MicroXYDataPoint"/> or <c>null</c>.</value>
	public MicroXYDataPoint MaxXDataPoint {
		get {
			this.EnsureInitialized();
			return this.maxXDataPoint;
		}
	}

	/// <summary>
	/// Gets the data point that has the maximum Y value.
	/// </summary>
	/// <value>A <see cref="MicroXYDataPoint"/> or <c>null</c>.</value>
	public MicroXYDataPoint MaxYDataPoint {
		get {
			this.EnsureInitialized();
			return this.maxYDataPoint;
		}
	}

	/// <summary>
	/// Gets the maximum X value.
	/// </summary>
	/// <value>An <see cref="Object"/> that represents the maximum X value in the collection.</value>
	public object MaxXValue {
		get {
			this.EnsureInitialized();
			return this.maxXValue;
		}
	}

	/// <summary>
	/// Gets the resolved maximum X value.
	/// </summary>
	/// <remarks>
	/// The resolved values for each component of the data point will be the actual values
	/// that should be used for rendering, which may differ from the available public API
	/// if the series contains a baseline that crosses the plot area or if it's stacking
	/// another seried.
	/// </remarks>
	/// <value>An <see cref="Object"/> that represents the maximum X value in the collection.</value>
	public object MaxXValueResolved {
		get {
			this.EnsureInitialized();
			return this.maxXValueResolved;
		}
	}

	/// <summary>
	/// Gets the maximum Y value.
	/// </summary>
	/// <value>An <see cref="Object"/> that represents the maximum Y value in the collection.</value>
	public object MaxYValue {
		get {
			this.EnsureInitialized();
			return this.maxYValue;
		}
	}

	/// <summary>
	/// Gets the resolved maximum Y value.
	/// </summary>
	/// <remarks>
	/// The resolved values for each component of the data point will be the actual values
	/// that should be used for rendering, which may differ from the available public API
	/// if the series contains a baseline that crosses the plot area or if it's stacking
	/// another seried.
	/// </remarks>
	/// <value>An <see cref="Object"/> that represents the maximum Y value in the collection.</value>
	public object MaxYValueResolved {
		get {
			this.EnsureInitialized();
			return this.maxYValueResolved;
		}
	}

	/// <summary>
	/// Gets the data point that has the minimum X value.
	/// </summary>
	/// <value>A <see cref="MicroXYDataPoint"/> or <c>null</c>.</value>
	public MicroXYDataPoint MinXDataPoint {
		get {
			this.EnsureInitialized();
			return this.minXDataPoint;
		}
	}

	/// <summary>
	/// Gets the data point that has the minimum Y value.
	/// </summary>
	/// <value>A <see cref="MicroXYDataPoint"/> or <c>null</c>.</value>
	public MicroXYDataPoint MinYDataPoint {
		get {
			this.EnsureInitialized();
			return this.minYDataPoint;
		}
	}

	/// <summary>
	/// Gets the minimum X value.
	/// </summary>
	/// <value>An <see cref="Object"/> that represents the minimum X value in the collection.</value>
	public object MinXValue {
		get {
			this.EnsureInitialized();
			return this.minXValue;
		}
	}

	/// <summary>
	/// Gets the resolved minimum X value.
	/// </summary>
	/// <remarks>
	/// The resolved values for each component of the data point will be the actual values
	/// that should be used for rendering, which may differ from the available public API
	/// if the series contains a baseline that crosses the plot area or if it's stacking
	/// another seried.
	/// </remarks>
	/// <value>An <see cref="Object"/> that represents the minimum X value in the collection.</value>
	public object MinXValueResolved {
		get {
			this.EnsureInitialized();
			return this.minXValueResolved;
		}
	}

	/// <summary>
	/// Gets the minimum Y value.
	/// </summary>
	/// <value>An <see cref="Object"/> that represents the minimum Y value in the collection.</value>
	public object MinYValue {
		get {
			this.EnsureInitialized();
			return this.minYValue;
		}
	}

	/// <summary>
	/// Gets the resolved minimum Y value.
	/// </summary>
	/// <remarks>
	/// The resolved values for each component of the data point will be the actual values
	/// that should be used for rendering, which may differ from the available public API
	/// if the series contains a baseline that crosses the plot area or if it's stacking
	/// another seried.
	/// </remarks>
	/// <value>An <see cref="Object"/> that represents the minimum Y value in the collection.</value>
	public object MinYValueResolved {
		get {
			this.EnsureInitialized();
			return this.minYValueResolved;
		}
	}

	/// <summary>
	/// Gets the type of the X value.
	/// </summary>
	public Type XType {
		get {
			this.EnsureInitialized();
			return this.xType;
		}
	}

	/// <summary>
	/// Gets the type of the Y value.
	/// </summary>
	public Type YType {
		get {
			this.EnsureInitialized();
			return this.yType;
		}
	}

	/// <summary>
	/// Gets the <see cref="MicroXYDataPoint"/> with the specified X value.
	/// </summary>
	/// <param name="value">The X value.</param>
	/// <returns>A <see cref="MicroXYDataPoint"/> or <c>null</c>.</returns>
	public MicroXYDataPoint GetItemFromXValue(object value) {
		// This returns null both when no mapping exists and when the value is absent.
		if (this.xyMapping != null && value != null && this.xyMapping.TryGetValue(value, out var result)) return result;
		return null;
	}

	/// <summary>
	/// Gets the <see cref="MicroXYDataPoint"/> with the specified Y value.
	/// </summary>
	/// <param name="value">The Y value.</param>
	/// <returns>A <see cref="MicroXYDataPoint"/> or <c>null</c>.</returns>
	public MicroXYDataPoint GetItemFromYValue(object value) {
		// As with X lookups, the Y mapping exists only for stacking series.
		if (this.yxMapping != null && value != null && this.yxMapping.TryGetValue(value, out var result)) return result;
		return null;
	}
}
