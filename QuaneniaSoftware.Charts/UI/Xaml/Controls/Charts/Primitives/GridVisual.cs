/*
 * Draws a chart's background grid: filled bands between ticks and major and minor grid lines,
 * built from the tick positions of the first X axis and the first Y axis that the axis provider
 * supplies. OnApplyTemplate finds the template canvas, creates four Path and PathGeometry pairs,
 * and adds them to the canvas in a fixed stacking order. It binds each path's fill or stroke to
 * one of the control's brush properties. Refresh(plotSize) clears all four geometries and rebuilds
 * their figures: X stripes, Y stripes, then X lines and Y lines. The visibility flag properties
 * decide which axes get lines or stripes.
 */
using QuaneniaSoftware.UI.Xaml.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives
{
	public class GridVisual : Control
	{
		// Dependency properties
		public static readonly DependencyProperty LineMajorBrushProperty = DependencyProperty.Register("LineMajorBrush", typeof(Brush), typeof(GridVisual), new PropertyMetadata(XYChart.DefaultLineMajorBrush));
		public static readonly DependencyProperty LineMinorBrushProperty = DependencyProperty.Register("LineMinorBrush", typeof(Brush), typeof(GridVisual), new PropertyMetadata(XYChart.DefaultLineMinorBrush));
		/// <summary>
		/// Both line visibilities default to None, so Refresh draws no grid lines until X and/or Y
		/// flags are set.
		/// </summary>
		public static readonly DependencyProperty LineMajorVisibilityProperty = DependencyProperty.Register("LineMajorVisibility", typeof(GridLineVisibility), typeof(GridVisual), new PropertyMetadata(GridLineVisibility.None));
		public static readonly DependencyProperty LineMinorVisibilityProperty = DependencyProperty.Register("LineMinorVisibility", typeof(GridLineVisibility), typeof(GridVisual), new PropertyMetadata(GridLineVisibility.None));
		/// <summary>
		/// The alternate stripe brush defaults to transparent, so only every other band shows a
		/// colour unless this is set.
		/// </summary>
		public static readonly DependencyProperty StripeAlternatingBrushProperty = DependencyProperty.Register("StripeAlternatingBrush", typeof(Brush), typeof(GridVisual), new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));
		public static readonly DependencyProperty StripeBrushProperty = DependencyProperty.Register("StripeBrush", typeof(Brush), typeof(GridVisual), new PropertyMetadata(XYChart.DefaultStripeBrush));
		public static readonly DependencyProperty StripeVisibilityProperty = DependencyProperty.Register("StripeVisibility", typeof(GridStripeVisibility), typeof(GridVisual), new PropertyMetadata(GridStripeVisibility.None));

		/// <summary>
		/// The control template must contain a Canvas with this name; OnApplyTemplate casts the
		/// part to Canvas and clears its children.
		/// </summary>
		private const string PartDrawingSurface = "PART_GridDrawingSurface";

		/// <summary>
		/// Supplies the X and Y axis collections; only the first axis of each collection is ever
		/// read.
		/// </summary>
		private readonly IAxisProvider axisProvider;
		/// <summary>
		/// Each Path below is paired with a PathGeometry assigned as its Data once. Refresh clears
		/// and refills the geometries in place, so the paths never need their Data reset.
		/// </summary>
		internal Path majorLines;
		internal Path minorLines;
		internal PathGeometry majorLinesGeometry;
		internal PathGeometry minorLinesGeometry;
		internal Path stripes;
		internal Path stripesAlternate;
		internal PathGeometry stripesGeometry;
		internal PathGeometry stripesAlternateGeometry;
		internal Canvas drawingSurface;

		/// <summary>
		/// Rejects a null provider because every drawing step reads its axes. DefaultStyleKey makes
		/// the control pick up the default style, and template, declared for GridVisual.
		/// </summary>
		internal GridVisual(IAxisProvider axisProvider)
		{
			if (axisProvider == null)
				throw new ArgumentNullException("axisProvider");

			this.DefaultStyleKey = typeof(GridVisual);

			// Capture internal values
			this.axisProvider = axisProvider;
		}

		/// <summary>
		/// The parity of the major tick count decides which brush fills the band after the last
		/// tick. Bands alternate starting from the near edge, so 3 ticks end on a regular stripe
		/// and 4 ticks end on an alternate one.
		/// </summary>
		private bool AreOddNumberOfXAxisTicks()
		{
			return (GetSortedMajorTicks(axisProvider.XAxes).Count % 2 == 1);
		}

		private bool AreOddNumberOfYAxisTicks()
		{
			return GetSortedMajorTicks(axisProvider.YAxes).Count % 2 == 1;
		}

		private static void AddPointToPath(PathFigure path, Point point)
		{
			LineSegment segment = new LineSegment();
			segment.Point = point;
			path.Segments.Add(segment);
		}

		/// <summary>
		/// Binds the path's Fill one way to a named property of this control, so changing the brush
		/// repaints without a Refresh.
		/// </summary>
		private void BindPathFillToPropertyOnSelf(Path path, string boundProperty)
		{
			Binding bindStripesGeometryFillToStripeBrush = new Binding();
			bindStripesGeometryFillToStripeBrush.Source = this;
			bindStripesGeometryFillToStripeBrush.Path = new PropertyPath(boundProperty);
			bindStripesGeometryFillToStripeBrush.Mode = BindingMode.OneWay;
			path.SetBinding(Path.FillProperty, bindStripesGeometryFillToStripeBrush);
		}

		/// <summary>
		/// Same as the fill binding, but targets Stroke; used for the line paths.
		/// </summary>
		private void BindPathStrokeToPropertyOnSelf(Path path, string boundProperty)
		{
			Binding bindStripesGeometryFillToStripeBrush = new Binding();
			bindStripesGeometryFillToStripeBrush.Source = this;
			bindStripesGeometryFillToStripeBrush.Path = new PropertyPath(boundProperty);
			bindStripesGeometryFillToStripeBrush.Mode = BindingMode.OneWay;
			path.SetBinding(Path.StrokeProperty, bindStripesGeometryFillToStripeBrush);
		}

		/// <summary>
		/// Empties all four geometries so that Refresh rebuilds from scratch rather than adding to
		/// old figures.
		/// </summary>
		private void ClearAllGridLines()
		{
			stripesGeometry.Figures.Clear();
			stripesAlternateGeometry.Figures.Clear();
			majorLinesGeometry.Figures.Clear();
			minorLinesGeometry.Figures.Clear();
		}

		/// <summary>
		/// The line spans the full plot width at the tick's vertical position. Both endpoints pass
		/// through AtMidPixelPosition, which the stripe rectangles do not use.
		/// </summary>
		private static void DrawHorizontalLineOnGeometry(PathGeometry linesGeometry, AxisTick tick, Size plotSize)
		{
			Point start = new Point(0d, tick.Position).AtMidPixelPosition();
			Point end = new Point(plotSize.Width, tick.Position).AtMidPixelPosition();
			DrawLineOnGeometry(linesGeometry, start, end);
		}

		/// <summary>
		/// Each line is its own open PathFigure of one segment, so lines never join one another.
		/// </summary>
		private static void DrawLineOnGeometry(PathGeometry linesGeometry, Point start, Point end)
		{
			PathFigure line = new PathFigure()
			{
				StartPoint = start
			};
			LineSegment lineConnection = new LineSegment()
			{
				Point = end
			};

			line.Segments.Add(lineConnection);
			linesGeometry.Figures.Add(line);
		}

		/// <summary>
		/// Vertical tick positions of a Y axis become horizontal lines across the plot.
		/// </summary>
		private void DrawMajorHorizontalLines(IXYAxisPlotter axisPlotter, Size plotSize)
		{
			foreach (AxisTick tick in axisPlotter.TickMajorPositions)
				DrawHorizontalLineOnGeometry(majorLinesGeometry, tick, plotSize);
		}

		/// <summary>
		/// Horizontal tick positions of an X axis become vertical lines across the plot.
		/// </summary>
		private void DrawMajorVerticalLines(IXYAxisPlotter axisPlotter, Size plotSize)
		{
			foreach (AxisTick tick in axisPlotter.TickMajorPositions)
				DrawVerticalLineOnGeometry(majorLinesGeometry, tick, plotSize);
		}

		private void DrawMinorHorizontalLines(IXYAxisPlotter axisPlotter, Size plotSize)
		{
			foreach (AxisTick tick in axisPlotter.TickMinorPositions)
				DrawHorizontalLineOnGeometry(minorLinesGeometry, tick, plotSize);
		}

		private void DrawMinorVerticalLines(IXYAxisPlotter axisPlotter, Size plotSize)
		{
			foreach (AxisTick tick in axisPlotter.TickMinorPositions)
				DrawVerticalLineOnGeometry(minorLinesGeometry, tick, plotSize);
		}

		private static void DrawVerticalLineOnGeometry(PathGeometry linesGeometry, AxisTick tick, Size plotSize)
		{
			Point start = new Point(tick.Position, 0d).AtMidPixelPosition();
			Point end = new Point(tick.Position, plotSize.Height).AtMidPixelPosition();
			DrawLineOnGeometry(linesGeometry, start, end);
		}

		/// <summary>
		/// With no X axis nothing is drawn. Minor and major lines go into separate geometries, so
		/// the order of these two calls does not affect layering.
		/// </summary>
		private void DrawXAxisGridLines(Size plotSize)
		{
			IXYAxisPlotter xAxisPlotter = GetFirstAxisOrNull(axisProvider.XAxes);
			if (xAxisPlotter != null)
			{
				if (ShouldDrawMinorLinesForAxis(GridLineVisibility.X))
					DrawMinorVerticalLines(xAxisPlotter, plotSize);

				if (ShouldDrawMajorLinesForAxis(GridLineVisibility.X))
					DrawMajorVerticalLines(xAxisPlotter, plotSize);
			}
		}

		private void DrawYAxisGridLines(Size plotSize)
		{
			IXYAxisPlotter yAxisPlotter = GetFirstAxisOrNull(axisProvider.YAxes);
			if (yAxisPlotter != null)
			{
				if (ShouldDrawMinorLinesForAxis(GridLineVisibility.Y))
					DrawMinorHorizontalLines(yAxisPlotter, plotSize);

				if (ShouldDrawMajorLinesForAxis(GridLineVisibility.Y))
					DrawMajorHorizontalLines(yAxisPlotter, plotSize);
			}
		}

		/// <summary>
		/// Fills the bands between sorted X ticks, alternating brushes. Edge to first tick uses the
		/// alternate brush, pairs (0,1),(2,3)… use the stripe brush, and (1,2),(3,4)… use the
		/// alternate brush. The last band is closed to the far edge. With ticks 10, 20, 30: 0–10
		/// alternate, 10–20 stripe, 20–30 alternate, and 30–width stripe, because the count is odd.
		/// With no ticks nothing is drawn.
		/// </summary>
		private void DrawXAxisStripes(Size plotSize)
		{
			if (ShouldNotDrawStripesForAxis(GridStripeVisibility.X))
				return;

			DrawAlternateStripeFromNearEdgeToFirstXAxisTick(plotSize);

			ForEveryEvenTickSpace(axisProvider.XAxes, (AxisTick start, AxisTick end) =>
			{
				DrawVerticalRectangleBetweenTicks(stripesGeometry, start, end, plotSize);
			});

			ForEveryOddTickSpace(axisProvider.XAxes, (AxisTick start, AxisTick end) =>
			{
				DrawVerticalRectangleBetweenTicks(stripesAlternateGeometry, start, end, plotSize);
			});

			if (AreOddNumberOfXAxisTicks())
				DrawStripeFromLastXAxisTickToChartEdge(plotSize);
			else
				DrawAlternateStripeFromLastXAxisTickToChartEdge(plotSize);
		}

		private void DrawAlternateStripeFromLastXAxisTickToChartEdge(Size plotSize)
		{
			DrawStripeFromLastXAxisTickToChartEdge(stripesAlternateGeometry, plotSize);
		}

		private void DrawStripeFromLastXAxisTickToChartEdge(Size plotSize)
		{
			DrawStripeFromLastXAxisTickToChartEdge(stripesGeometry, plotSize);
		}

		/// <summary>
		/// The plot width acts as a synthetic tick at the far edge. With no ticks the method
		/// returns without drawing.
		/// </summary>
		private void DrawStripeFromLastXAxisTickToChartEdge(PathGeometry geometry, Size plotSize)
		{
			AxisTick lastXTick = GetSortedMajorTicks(axisProvider.XAxes).LastOrDefault();
			if (lastXTick == null)
				return;

			DrawVerticalRectangleBetweenTicks(geometry, lastXTick, new AxisTick(plotSize.Width), plotSize);
		}

		/// <summary>
		/// A synthetic tick at 0 marks the near edge. With no ticks the method returns without
		/// drawing.
		/// </summary>
		private void DrawAlternateStripeFromNearEdgeToFirstXAxisTick(Size plotSize)
		{
			AxisTick firstXTick = GetSortedMajorTicks(axisProvider.XAxes).FirstOrDefault();
			if (firstXTick == null)
				return;

			DrawVerticalRectangleBetweenTicks(stripesAlternateGeometry, new AxisTick(0d), firstXTick, plotSize);
		}

		/// <summary>
		/// Mirrors the X stripe pass along the vertical axis. Its bands are added to the same two
		/// geometries, so X and Y stripes share brushes.
		/// </summary>
		private void DrawYAxisStripes(Size plotSize)
		{
			if (ShouldNotDrawStripesForAxis(GridStripeVisibility.Y))
				return;

			DrawAlternateStripeFromNearEdgeToFirstYAxisTick(plotSize);

			ForEveryEvenTickSpace(axisProvider.YAxes, (AxisTick start, AxisTick end) =>
			{
				DrawHorizontalRectangleBetweenTicks(stripesGeometry, start, end, plotSize);
			});

			ForEveryOddTickSpace(axisProvider.YAxes, (AxisTick start, AxisTick end) =>
			{
				DrawHorizontalRectangleBetweenTicks(stripesAlternateGeometry, start, end, plotSize);
			});

			if (AreOddNumberOfYAxisTicks())
				DrawStripeFromLastYAxisTickToChartEdge(plotSize);
			else
				DrawAlternateStripeFromLastYAxisTickToChartEdge(plotSize);
		}

		private void DrawAlternateStripeFromLastYAxisTickToChartEdge(Size plotSize)
		{
			DrawStripeFromLastYAxisTickToChartEdge(stripesAlternateGeometry, plotSize);
		}

		private void DrawStripeFromLastYAxisTickToChartEdge(Size plotSize)
		{
			DrawStripeFromLastYAxisTickToChartEdge(stripesGeometry, plotSize);
		}

		/// <summary>
		/// Uses the plot height as a synthetic tick at the far edge.
		/// </summary>
		private void DrawStripeFromLastYAxisTickToChartEdge(PathGeometry geometry, Size plotSize)
		{
			AxisTick lastYTick = GetSortedMajorTicks(axisProvider.YAxes).LastOrDefault();
			if (lastYTick == null)
				return;

			DrawHorizontalRectangleBetweenTicks(geometry, lastYTick, new AxisTick(plotSize.Height), plotSize);
		}

		private void DrawAlternateStripeFromNearEdgeToFirstYAxisTick(Size plotSize)
		{
			AxisTick firstYTick = GetSortedMajorTicks(axisProvider.YAxes).FirstOrDefault();
			if (firstYTick == null)
				return;

			DrawHorizontalRectangleBetweenTicks(stripesAlternateGeometry, new AxisTick(0d), firstYTick, plotSize);
		}

		/// <summary>
		/// A closed, filled four-corner figure spanning the full plot width between the two tick
		/// positions. It is not pixel-snapped like the lines.
		/// </summary>
		private static void DrawHorizontalRectangleBetweenTicks(PathGeometry geometry, AxisTick start, AxisTick end, Size plotSize)
		{
			PathFigure rectangle = new PathFigure()
			{
				IsClosed = true,
				IsFilled = true
			};
			rectangle.StartPoint = new Point(0, start.Position);
			AddPointToPath(rectangle, new Point(plotSize.Width, start.Position));
			AddPointToPath(rectangle, new Point(plotSize.Width, end.Position));
			AddPointToPath(rectangle, new Point(0, end.Position));
			geometry.Figures.Add(rectangle);
		}

		/// <summary>
		/// A closed, filled rectangle spanning the full plot height between two tick x positions.
		/// For example, ticks 10 and 20 at height 100 give corners (10,0), (20,0), (20,100),
		/// (10,100).
		/// </summary>
		private static void DrawVerticalRectangleBetweenTicks(PathGeometry geometry, AxisTick start, AxisTick end, Size plotSize)
		{
			PathFigure rectangle = new PathFigure()
			{
				IsClosed = true,
				IsFilled = true
			};
			rectangle.StartPoint = new Point(start.Position, 0);
			AddPointToPath(rectangle, new Point(end.Position, 0));
			AddPointToPath(rectangle, new Point(end.Position, plotSize.Height));
			AddPointToPath(rectangle, new Point(start.Position, plotSize.Height));
			geometry.Figures.Add(rectangle);
		}

		private delegate void ForEveryTickSpaceDelegate(AxisTick start, AxisTick end);

		/// <summary>
		/// Visits index pairs (0,1),(2,3)… of the sorted ticks. The bound Count - 1 stops before an
		/// unpaired last tick, and the loop does not run for 0 or 1 ticks.
		/// </summary>
		private static void ForEveryEvenTickSpace(IEnumerable<IXYAxisPlotter> axes, ForEveryTickSpaceDelegate action)
		{
			List<AxisTick> orderedListOfMajorTicks = GetSortedMajorTicks(axes);
			for (int i = 0; i < orderedListOfMajorTicks.Count - 1; i += 2)
			{
				AxisTick start = orderedListOfMajorTicks[i];
				AxisTick end = orderedListOfMajorTicks[i + 1];
				action(start, end);
			}
		}

		/// <summary>
		/// Visits pairs (1,2),(3,4)…, the bands between the even pairs. Fewer than 3 ticks yields
		/// no call.
		/// </summary>
		private static void ForEveryOddTickSpace(IEnumerable<IXYAxisPlotter> axes, ForEveryTickSpaceDelegate action)
		{
			List<AxisTick> orderedListOfMajorTicks = GetSortedMajorTicks(axes);
			for (int i = 1; i < orderedListOfMajorTicks.Count - 1; i += 2)
			{
				AxisTick start = orderedListOfMajorTicks[i];
				AxisTick end = orderedListOfMajorTicks[i + 1];
				action(start, end);
			}
		}

		/// <summary>
		/// Returns a new sorted list of the first axis's major ticks, or an empty list when there
		/// is no axis. It is rebuilt on every call, so each stripe helper sees the same current
		/// ticks.
		/// </summary>
		private static List<AxisTick> GetSortedMajorTicks(IEnumerable<IXYAxisPlotter> axes)
		{
			List<AxisTick> allMajorTicks = new List<AxisTick>();

			IXYAxisPlotter firstAxis = GetFirstAxisOrNull(axes);

			if (firstAxis != null)
			{
				allMajorTicks.AddRange(firstAxis.TickMajorPositions);
				SortListByTickPosition(allMajorTicks);
			}

			return allMajorTicks;
		}

		/// <summary>
		/// ElementAtOrDefault returns null for an empty sequence, which callers treat as "no axis".
		/// </summary>
		private static IXYAxisPlotter GetFirstAxisOrNull(IEnumerable<IXYAxisPlotter> axes)
		{
			return axes.ElementAtOrDefault(0);
		}

		/// <summary>
		/// Each Initialize method must run after InitializePaths and after drawingSurface is set,
		/// because it uses those fields.
		/// </summary>
		private void InitializeAlternateStripes()
		{
			drawingSurface.Children.Add(stripesAlternate);
			stripesAlternate.Data = stripesAlternateGeometry;
			BindPathFillToPropertyOnSelf(stripesAlternate, "StripeAlternatingBrush");
		}

		private void InitializeMajorLines()
		{
			drawingSurface.Children.Add(majorLines);
			majorLines.Data = majorLinesGeometry;
			BindPathStrokeToPropertyOnSelf(majorLines, "LineMajorBrush");
		}

		private void InitializeMinorLines()
		{
			drawingSurface.Children.Add(minorLines);
			minorLines.Data = minorLinesGeometry;
			BindPathStrokeToPropertyOnSelf(minorLines, "LineMinorBrush");
		}

		private void InitializeStripes()
		{
			drawingSurface.Children.Add(stripes);
			stripes.Data = stripesGeometry;
			BindPathFillToPropertyOnSelf(stripes, "StripeBrush");
		}

		private bool ShouldDrawMajorLinesForAxis(GridLineVisibility axis)
		{
			return LineMajorVisibility.HasFlag(axis);
		}

		private bool ShouldDrawMinorLinesForAxis(GridLineVisibility axis)
		{
			return LineMinorVisibility.HasFlag(axis);
		}

		/// <summary>
		/// Negated so that the stripe passes can return early when the axis flag is absent.
		/// </summary>
		private bool ShouldNotDrawStripesForAxis(GridStripeVisibility axis)
		{
			return !StripeVisibility.HasFlag(axis);
		}

		/// <summary>
		/// The comparison subtracts positions and rounds up to an int. For example, 20 - 10 = 10
		/// sorts 20 after 10, while a difference of -0.5 rounds to 0 and compares as equal.
		/// </summary>
		private static void SortListByTickPosition(List<AxisTick> majorTicks)
		{
			majorTicks.Sort((firstTick, secondTick) => (int)Math.Ceiling(firstTick.Position - secondTick.Position));
		}

		public Brush LineMajorBrush
		{
			get { return (Brush)GetValue(LineMajorBrushProperty); }
			set { SetValue(LineMajorBrushProperty, value); }
		}

		public Brush LineMinorBrush
		{
			get { return (Brush)GetValue(LineMinorBrushProperty); }
			set { SetValue(LineMinorBrushProperty, value); }
		}

		public GridLineVisibility LineMajorVisibility
		{
			get { return (GridLineVisibility)GetValue(LineMajorVisibilityProperty); }
			set { SetValue(LineMajorVisibilityProperty, value); }
		}

		public GridLineVisibility LineMinorVisibility
		{
			get { return (GridLineVisibility)GetValue(LineMinorVisibilityProperty); }
			set { SetValue(LineMinorVisibilityProperty, value); }
		}

		/// <summary>
		/// Override called OnApplyTemplate
		/// </summary>
		protected override void OnApplyTemplate()
		{
			// Children are cleared so that re-applying a template does not leave earlier paths on
			// the canvas. Paths added later draw on top, so the order is: alternate stripes at the
			// bottom, then stripes, minor lines, and major lines uppermost.
			base.OnApplyTemplate();

			drawingSurface = (Canvas)this.GetTemplateChild(PartDrawingSurface);

			drawingSurface.Children.Clear();
			InitializePaths();
			InitializeAlternateStripes();
			InitializeStripes();
			InitializeMinorLines();
			InitializeMajorLines();
		}

		/// <summary>
		/// Fresh paths and geometries are made on each template application, which replaces any
		/// previous ones.
		/// </summary>
		private void InitializePaths()
		{
			majorLines = new Path();
			minorLines = new Path();
			majorLinesGeometry = new PathGeometry();
			minorLinesGeometry = new PathGeometry();
			stripes = new Path();
			stripesAlternate = new Path();
			stripesGeometry = new PathGeometry();
			stripesAlternateGeometry = new PathGeometry();
		}

		/// <summary>
		/// majorLines is null until OnApplyTemplate has run, so a call before then draws nothing.
		/// Stripes are built before lines, but layering comes from canvas order, not from this call
		/// order.
		/// </summary>
		public virtual void Refresh(Size plotSize)
		{
			if (majorLines == null)
				return; //Not Ready

			ClearAllGridLines();
			DrawXAxisStripes(plotSize);
			DrawYAxisStripes(plotSize);
			DrawXAxisGridLines(plotSize);
			DrawYAxisGridLines(plotSize);
		}

		public GridStripeVisibility StripeVisibility
		{
			get { return (GridStripeVisibility)GetValue(StripeVisibilityProperty); }
			set { SetValue(StripeVisibilityProperty, value); }
		}

		public Brush StripeAlternatingBrush
		{
			get { return (Brush)GetValue(StripeAlternatingBrushProperty); }
			set { SetValue(StripeAlternatingBrushProperty, value); }
		}

		public Brush StripeBrush
		{
			get { return (Brush)GetValue(StripeBrushProperty); }
			set { SetValue(StripeBrushProperty, value); }
		}
	}
}
