/*
 * Series contract that IXYAxisPlotter.AddSeries accepts: data points, the items source, X and Y
 * types, paths and their resolvers, aggregation settings, stacking and logical orientation.
 */
using System;
using System.Collections;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	internal interface IXYSeries {
		IXYDataPointCollection DataPoints { get; }
		IXYSeries GetPreviousStackedSeriesIfStacked();
		IEnumerable GetItemsSourceAsEnumerable();
		Type GetXType();
		Type GetYType();
		PropertyPathResolver GetXPathResolver();
		PropertyPathResolver GetYPathResolver();
		bool IsAggregationEnabled { get; }
		Orientation LogicalOrientation { get; }
		AggregationKind PrimaryAggregationKind { get; }
		AggregationKind SecondaryAggregationKind { get; }
		XYSeriesStackKind StackKind { get; }
		string XPath { get; }
		string YPath { get; }
		bool RequiresSlottedLayout { get; }
	}
}
