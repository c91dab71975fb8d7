/*
 * Lays out and draws a ring-shaped pie chart from a list of series onto separate canvases for
 * slices, labels, tethers and legend. PlotSeries runs the layout twice. The first pass has no
 * margin and lets the label, tether and legend plotters measure how much room they need. The
 * surfaces are then cleared, and the second pass draws the rings inside that margin. Each pass
 * stacks one ring per series outward from the central hole, splits each ring between parent and
 * child slices, then moves the labels apart and draws their tethers. Without a drawing surface, no
 * series is drawn.
 */
using QuaneniaSoftware.UI.Xaml.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives
{
    internal class PieChartPlotter : IPieChartPlotter
    {
        /// <summary>
        /// These collaborators do the per-part drawing and keep measurements such as label widths
        /// and tether spacing, which GetChartMargin and the second layout pass read back.
        /// </summary>
        internal IPieLabelCollisionHandler LabelCollisionHandler = new PieLabelCollisionHandler();
        internal IPieLabelPlotter LabelPlotter = new PieLabelPlotter();
        internal IPieLegendPlotter LegendPlotter = new PieLegendPlotter();
        internal IPieSliceFactory PieSliceFactory = new PieSliceFactory();
        internal IPieTetherPlotter TetherPlotter = new PieTetherPlotter();
        private Canvas drawingSurface;
        /// <summary>
        /// A reference to the label canvas is kept here as well as in LabelPlotter, so
        /// PlotAllSeries can read the placed labels back for collision handling and tethers.
        /// </summary>
        private Canvas labelSurface;

        /// <summary>
        /// Runs before each pass so that slices and plotter state from the measuring pass are not
        /// left behind under the final drawing.
        /// </summary>
        private void ClearSurfacesForPlot()
        {
            TetherPlotter.Reset();
            LabelPlotter.Reset();
            LegendPlotter.Reset();

            if (drawingSurface != null)
                drawingSurface.Children.Clear();
        }

        /// <summary>
        /// Returns the side of the largest square that fits after the margins and a border on each
        /// side, clamped at zero. For example, 300x200 with a margin of 20 on all sides and a
        /// border of 1 gives a width of 258 and a height of 158, so it returns 158.
        /// </summary>
        private static double GetAvailablePlotSize(Size size, Thickness chartMargin, double borderThickness)
        {
            var widthSpace = Math.Max(0, size.Width - chartMargin.Left - chartMargin.Right - 2 * borderThickness);
            var heightSpace = Math.Max(0, size.Height - chartMargin.Top - chartMargin.Bottom - 2 * borderThickness);

            return Math.Min(heightSpace, widthSpace);
        }

        /// <summary>
        /// Label widths only add to the left and right; the top and bottom get only tether and
        /// legend spacing.
        /// </summary>
        private Thickness GetChartMargin()
        {
            var left = LabelPlotter.LeftSideLabelWidth + TetherPlotter.LeftSideTetherSpacing + LegendPlotter.ChartSpacingNeededForLegend.Left;
            var right = LabelPlotter.RightSideLabelWidth + TetherPlotter.RightSideTetherSpacing + LegendPlotter.ChartSpacingNeededForLegend.Right;
            var top = TetherPlotter.TopSideTetherSpacing + LegendPlotter.ChartSpacingNeededForLegend.Top;
            var bottom = TetherPlotter.BottomSideTetherSpacing + LegendPlotter.ChartSpacingNeededForLegend.Bottom;

            return new Thickness(left, top, right, bottom);
        }

        /// <summary>
        /// This method and the three other parent/child radius getters split one ring, running from
        /// holeRadius to radius, between parent and child slices. If the child path is invalid, the
        /// parent keeps the whole ring and the child gets zero for both radii.
        /// </summary>
        private static double GetChildHoleRadius(PieSeries pieSeries, double radius, double holeRadius)
        {
            var childHoleRadius = 0.0;

            if (!pieSeries.IsChildPathValid())
                return childHoleRadius;

            if (pieSeries.ChildrenPosition == PieSeriesChildPosition.Outside)
                childHoleRadius = GetInsideRadiusForParent(pieSeries, radius, holeRadius);
            else if (pieSeries.ChildrenPosition == PieSeriesChildPosition.Inside)
                childHoleRadius = holeRadius;

            return childHoleRadius;
        }

        /// <summary>
        /// Child labels fall back to the series label style when no child style is set.
        /// </summary>
        private static Style GetChildLabelStyle(PieSeries pieSeries)
        {
            if (pieSeries.ChildLabelStyle != null)
                return pieSeries.ChildLabelStyle;
            return pieSeries.LabelStyle;
        }

        private static double GetChildRadius(PieSeries pieSeries, double radius, double holeRadius)
        {
            var childRadius = 0.0;

            if (!pieSeries.IsChildPathValid())
                return childRadius;

            if (pieSeries.ChildrenPosition == PieSeriesChildPosition.Outside)
                childRadius = radius;
            else if (pieSeries.ChildrenPosition == PieSeriesChildPosition.Inside)
                childRadius = GetInsideRadiusForChild(pieSeries, radius, holeRadius);

            return childRadius;
        }

        /// <summary>
        /// Gives the children's share of the series' combined length; a child length of 1 and a
        /// parent length of 3 give 0.25.
        /// </summary>
        private static double GetChildRadiusPercentage(PieSeries pieSeries)
        {
            return pieSeries.GetChildLengthIfValid() / pieSeries.GetSumOfParentAndChildLengths();
        }

        private static Rect GetDrawingBounds(Size availableSize, Thickness chartMargin)
        {
            double x = chartMargin.Left;
            double y = chartMargin.Top;
            var width = Math.Max(0, availableSize.Width - chartMargin.Left - chartMargin.Right);
            var height = Math.Max(0, availableSize.Height - chartMargin.Top - chartMargin.Bottom);

            return new Rect(x, y, width, height);
        }

        private static double GetHoleRadius(double holeRadiusPercentage, double availablePlotSize)
        {
            return holeRadiusPercentage * availablePlotSize / 2.0;
        }

        /// <summary>
        /// Gives the outer edge of children drawn inside: the hole plus the child share of the ring
        /// width. With radius 100, hole 20 and share 0.25, this is 80 * 0.25 + 20 = 40, so children
        /// fill 20–40 and parents fill 40–100.
        /// </summary>
        private static double GetInsideRadiusForChild(PieSeries pieSeries, double radius, double holeRadius)
        {
            var totalDrawableRadius = GetTotalAvailableRadius(radius, holeRadius);
            var childRadius = GetChildRadiusPercentage(pieSeries);

            return totalDrawableRadius * childRadius + holeRadius;
        }

        /// <summary>
        /// Gives the boundary for children drawn outside: parents run from the hole to this value
        /// and children from here to radius. With the same numbers, 80 - 20 + 20 = 80, so parents
        /// fill 20–80 and children fill 80–100.
        /// </summary>
        private static double GetInsideRadiusForParent(PieSeries pieSeries, double radius, double holeRadius)
        {
            var totalDrawableRadius = GetTotalAvailableRadius(radius, holeRadius);
            var childRadius = GetChildRadiusPercentage(pieSeries);

            return totalDrawableRadius - totalDrawableRadius * childRadius + holeRadius;
        }

        /// <summary>
        /// Brushes fall back in a chain: child label brush, then series label brush, then the chart
        /// foreground.
        /// </summary>
        private static Brush GetChildLabelBrush(IPieChartPlotInfo plotInfo, PieSeries pieSeries)
        {
            return pieSeries.ChildLabelBrush ?? GetLabelBrush(plotInfo, pieSeries);
        }

        private static Brush GetLabelBrush(IPieChartPlotInfo plotInfo, PieSeries pieSeries)
        {
            return pieSeries.LabelBrush ?? plotInfo.Foreground;
        }

        private static double GetParentHoleRadius(PieSeries pieSeries, double radius, double holeRadius)
        {
            var parentHoleRadius = holeRadius;

            if (!pieSeries.IsChildPathValid())
                return parentHoleRadius;

            if (pieSeries.ChildrenPosition == PieSeriesChildPosition.Outside)
                parentHoleRadius = holeRadius;
            else if (pieSeries.ChildrenPosition == PieSeriesChildPosition.Inside)
                parentHoleRadius = GetInsideRadiusForChild(pieSeries, radius, holeRadius);

            return parentHoleRadius;
        }

        private static double GetParentRadius(PieSeries pieSeries, double radius, double holeRadius)
        {
            var parentRadius = radius;

            if (!pieSeries.IsChildPathValid())
                return parentRadius;

            if (pieSeries.ChildrenPosition == PieSeriesChildPosition.Outside)
                parentRadius = GetInsideRadiusForParent(pieSeries, radius, holeRadius);
            else if (pieSeries.ChildrenPosition == PieSeriesChildPosition.Inside)
                parentRadius = radius;

            return parentRadius;
        }

        /// <summary>
        /// Counts only series with a positive Length, the same ones PlotAllSeries gives rings to,
        /// so the ring widths add up to exactly maxRadius.
        /// </summary>
        private static double GetSumOfAllLengthsAboveZero(IEnumerable<PieSeries> pieSeriesList)
        {
            return pieSeriesList.Where(p => p.Length > 0).Sum(p => p.GetSumOfParentAndChildLengths());
        }

        private static Brush GetTetherBrush(IPieChartPlotInfo plotInfo)
        {
            return plotInfo.TetherBrush ?? plotInfo.Foreground;
        }

        private static double GetTotalAvailableRadius(double radius, double holeRadius)
        {
            return radius - holeRadius;
        }

        /// <summary>
        /// chartMargin defaults to zero for the measuring pass; only the left border thickness is
        /// used as the border width.
        /// </summary>
        private void PlotAllSeries(Size size, List<PieSeries> pieSeriesList, IPieChartPlotInfo plotInfo, Thickness chartSpacingForLegend, Thickness chartMargin = new Thickness())
        {
            var availablePlotSize = GetAvailablePlotSize(size, chartMargin, plotInfo.BorderThickness.Left);
            var holeRadius = GetHoleRadius(plotInfo.HoleRadiusPercentage, availablePlotSize);

            // Example: a plot size of 200 with a hole of 0.5 gives holeRadius 50 and maxRadius 50.
            // With combined lengths [1, 3], the last series gets 37.5 and spans 50–87.5, and the
            // first gets 12.5 and spans 87.5–100.
            var maxRadius = Math.Max(0, availablePlotSize / 2 - holeRadius);
            double totals   = GetSumOfAllLengthsAboveZero(pieSeriesList);

            double radius   = holeRadius;
            
            // Walks from the last series outward, so each ring starts where the previous one
            // ended. A series whose Length is not above zero is skipped and gets no ring.
            for (int i = pieSeriesList.Count - 1; i >= 0; i -= 1)
            {
                PieSeries pieSeries = pieSeriesList[i];
                if (pieSeries.Length <= 0)
                    continue;

                // The ring width of this series is its share of the total lengths
                var  pieSliceSpace = pieSeries.GetSumOfParentAndChildLengths() / totals * maxRadius;
                var currentRadius = pieSliceSpace + radius;

                // The ring starts where the previous ring ended
                holeRadius = radius;

                PlotSinglePieSeries(pieSeries, plotInfo, currentRadius, holeRadius, size, plotInfo.BorderBrush, plotInfo.BorderThickness.Left, plotInfo.IsLegendVisible, chartSpacingForLegend);
                radius += pieSliceSpace;
            }

            // Labels are gathered only after every ring is drawn, so collisions are resolved
            // across all series at once, away from the legend bounds. Tethers come after that, so
            // they point to the labels' final positions.
            var labels = new List<PieSliceLabel>(); if (labelSurface != null) labels.AddRange(labelSurface.Children.OfType<PieSliceLabel>());

            LabelCollisionHandler.MoveLabelsSoTheyDoNotCollide(labels, size, LegendPlotter.LegendBounds);

            foreach (var label in labels)
                TetherPlotter.PlotTether(label.PieSlice, label, size, chartSpacingForLegend, GetTetherBrush(plotInfo));
        }

        /// <summary>
        /// radius and holeRadius bound this series' whole ring before it is split between parent
        /// and child slices.
        /// </summary>
        private void PlotSinglePieSeries(PieSeries pieSeries, IPieChartPlotInfo plotInfo, double radius,
            double holeRadius, Size plotSize, Brush borderBrush, double borderThickness, bool isLegendVisible, Thickness chartSpacingForLegend)
        {
            if (drawingSurface == null)
                return;

            var labelBrush = GetLabelBrush(plotInfo, pieSeries);
            var childLabelBrush = GetChildLabelBrush(plotInfo, pieSeries);

            var parentRadius = GetParentRadius(pieSeries, radius, holeRadius);
            var parentHoleRadius = GetParentHoleRadius(pieSeries, radius, holeRadius);
            var childRadius = GetChildRadius(pieSeries, radius, holeRadius);
            var childHoleRadius = GetChildHoleRadius(pieSeries, radius, holeRadius);

            // The bounds are offset only by the legend spacing, not by the full chart margin.
            var drawingBounds = GetDrawingBounds(plotSize, chartSpacingForLegend);

            var  slices = PieSliceFactory.BuildPieSlices(pieSeries, parentRadius, parentHoleRadius,  plotSize, drawingBounds,
                borderBrush, borderThickness);

            foreach (var pieSlice in slices)
            {
                if (pieSeries.AreLabelsVisible)
                    LabelPlotter.PlotLabel(pieSeries, pieSlice, drawingBounds, labelBrush, pieSeries.LabelStyle);

                var childSlices = PieSliceFactory.BuildChildPieSlices(pieSeries, childRadius, childHoleRadius, plotSize,
                    drawingBounds, pieSlice, borderBrush, borderThickness);

                // Child slices are added to the canvas before their parent slice, so the parent,
                // added later, renders above them.
                foreach (var childPieSlice in childSlices)
                {
                    drawingSurface.Children.Add(childPieSlice);

                    if (pieSeries.AreChildLabelsVisible)
                        LabelPlotter.PlotChildLabel(pieSeries, childPieSlice, drawingBounds, childLabelBrush,
                            GetChildLabelStyle(pieSeries));
                }
                drawingSurface.Children.Add(pieSlice);

                // Child legend entries are added per parent slice; the series' own slices are
                // added after the loop, each under its own visibility flag.
                if (isLegendVisible && pieSeries.AreChildrenVisibleInLegend)
                    LegendPlotter.AddPieSlicesToLegend(childSlices, plotSize);
            }

            if (isLegendVisible && pieSeries.IsVisibleInLegend)
                LegendPlotter.AddPieSlicesToLegend(slices, plotSize);
        }

        public void PlotSeries(IEnumerable<PieSeries> pieSeries, Size size, IPieChartPlotInfo plotInfo)
        {
            // Materialised once so both passes can index the same series backward.
            var pieSeriesList = pieSeries.ToList();

            // Legend settings are applied before the first pass so the measured legend spacing
            // matches the final layout.
            LegendPlotter.HorizontalPosition = plotInfo.LegendHorizontalPosition;
            LegendPlotter.VerticalPosition = plotInfo.LegendVerticalPosition;
            LegendPlotter.LegendMargin = plotInfo.LegendMargin;
            LegendPlotter.LegendStyle = plotInfo.LegendStyle;

            ClearSurfacesForPlot();
            Thickness chartSpacingForLegend = new Thickness();
            // This first pass starts from zero spacing and exists mainly to fill in the plotters'
            // measurements.
            PlotAllSeries(size, pieSeriesList, plotInfo, chartSpacingForLegend);
            // The margin and legend spacing are read after the measuring pass and before the next
            // reset.
            var chartMargin = GetChartMargin();
            chartSpacingForLegend = LegendPlotter.ChartSpacingNeededForLegend;
            ClearSurfacesForPlot();
            PlotAllSeries(size, pieSeriesList, plotInfo, chartSpacingForLegend, chartMargin);
        }

        public void SetDrawingSurface(Canvas newDrawingSurface)
        {
            drawingSurface = newDrawingSurface;
        }

        /// <summary>
        /// The canvas is stored for reading labels back and also passed to LabelPlotter, which
        /// places the labels.
        /// </summary>
        public void SetLabelSurface(Canvas newLabelSurface)
        {
            labelSurface = newLabelSurface;
            LabelPlotter.SetLabelSurface(newLabelSurface);
        }

        public void SetLegendSurface(Canvas legendSurface)
        {
            LegendPlotter.SetLegendSurface(legendSurface);
        }

        public void SetTetherSurface(Canvas tetherSurface)
        {
            TetherPlotter.SetTetherSurface(tetherSurface);
        }
    }
}
