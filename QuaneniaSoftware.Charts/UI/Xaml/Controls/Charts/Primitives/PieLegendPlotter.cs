/*
 * Builds and places the legend for a pie chart on a Canvas that the owner hands over through
 * SetLegendSurface; until a surface is set, AddPieSlicesToLegend returns without doing anything.
 * Each AddPieSlicesToLegend call creates the Legend if there is none and bound it to an observable
 * collection of keys. It then appends one key per slice, using a marker style that carries the
 * slice's Background. After that it works out the chart margin the legend needs, caps the legend's
 * size, sets its Canvas position and records its bounds. The keys, the legend and its explicit
 * size persist between calls until Reset clears them, together with every child of the surface.
 * The spacing and sizing steps keep 80 units of the plot free in each axis.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {
    
    using QuaneniaSoftware.UI.Xaml.Controls.Charts;
    using QuaneniaSoftware.UI.Xaml.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Windows.Foundation;
    using Windows.UI;
    using Windows.UI.Core;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Automation;
    using Windows.UI.Xaml.Automation.Peers;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Data;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Media.Animation;
    using Windows.UI.Xaml.Media.Imaging;
    using Windows.UI.Xaml.Shapes;
    
    
    internal class PieLegendPlotter : IPieLegendPlotter {
        
        /// <summary>
        /// The new legend takes this collection as its ItemsSource, so keys added here become the
        /// legend's items. Only Reset clears it, so keys from repeated AddPieSlicesToLegend calls
        /// accumulate.
        /// </summary>
        private readonly global::System.Collections.ObjectModel.ObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey> legendKeys = new global::System.Collections.ObjectModel.ObservableCollection<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey>();
        
        /// <summary>
        /// Created by the first AddPieSlicesToLegend after construction or after Reset; Reset sets
        /// it back to null.
        /// </summary>
        private global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.Legend legend;
        
        /// <summary>
        /// The Canvas the legend is placed on through Canvas.Left and Canvas.Top. It stays null
        /// until SetLegendSurface is called, and while it is null AddPieSlicesToLegend returns at
        /// once.
        /// </summary>
        private global::Windows.UI.Xaml.Controls.Canvas legendSurface;
        
        /// <summary>
        /// Space the chart should leave on each side of the plot for the legend. It is nonzero only
        /// for the Outside positions, and Reset sets it to an empty Thickness.
        /// </summary>
        public global::Windows.UI.Xaml.Thickness ChartSpacingNeededForLegend {
            get;
            private set;
        }
        
        public global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition HorizontalPosition {
            get;
            set;
        }
        
        /// <summary>
        /// The legend's rectangle on the Canvas as of the last AddPieSlicesToLegend. Reset does not
        /// change it.
        /// </summary>
        public global::Windows.Foundation.Rect LegendBounds {
            get;
            private set;
        }
        
        /// <summary>
        /// Read on every layout step. It is added to the legend's desired size when space is
        /// reserved, used as an offset when the legend is placed, and subtracted when the legend's
        /// size is capped.
        /// </summary>
        public global::Windows.UI.Xaml.Thickness LegendMargin {
            get;
            set;
        }
        
        /// <summary>
        /// Applied only when the legend is created, so a new style takes effect after the next
        /// Reset and AddPieSlicesToLegend.
        /// </summary>
        public global::Windows.UI.Xaml.Style LegendStyle {
            get;
            set;
        }
        
        public global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition VerticalPosition {
            get;
            set;
        }
        
        /// <summary>
        /// The order matters. The legend must exist, be on the surface and hold its keys before its
        /// desired size is read. Its size must be capped before UpdateLegendPosition reads the
        /// measured size, because right, bottom and centre placement subtract that size from the
        /// plot size.
        /// </summary>
        public void AddPieSlicesToLegend(global::System.Collections.Generic.IEnumerable<global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.IPieSlice> pieSlices, global::Windows.Foundation.Size plotSize) {
            if ((this.legendSurface == null)) {
                return;
            }
            this.CreateLegendIfNeeded();
            this.AddLegendToLegendSurfaceIfNeeded();
            global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey legendKey;
            // Each slice yields one key and earlier keys are kept, so calling twice without Reset
            // lists the slices twice.
            foreach (global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.IPieSlice pieSlice in pieSlices) {
                legendKey = new global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendKey();
                legendKey.LegendMarkerStyle = PieLegendPlotter.CreateMarkerStyle(pieSlice.Background);
                legendKey.Label = pieSlice.Title;
                this.legendKeys.Add(legendKey);
            }
            // The reserved space is based on the desired size, read before UpdateLegendSize sets
            // or caps Width and Height.
            this.ChartSpacingNeededForLegend = this.GetSpaceNeededForLegend(this.legend, this.HorizontalPosition, this.VerticalPosition, plotSize);
            this.UpdateLegendSize(this.legend, plotSize);
            this.UpdateLegendPosition(this.legend, this.HorizontalPosition, this.VerticalPosition, plotSize);
            // Left and Top are the values UpdateLegendPosition just set; width and height come
            // from the legend's measured size.
            this.LegendBounds = new global::Windows.Foundation.Rect(global::Windows.UI.Xaml.Controls.Canvas.GetLeft(this.legend), global::Windows.UI.Xaml.Controls.Canvas.GetTop(this.legend), this.legend.GetMeasuredSize().Width, this.legend.GetMeasuredSize().Height);
        }
        
        private void AddLegendToLegendSurfaceIfNeeded() {
            // The legend instance is kept between calls, so without this check a second call would
            // add the same element to the surface again.
            if ((this.legendSurface.Children.Contains(this.legend) == false)) {
                this.legendSurface.Children.Add(this.legend);
            }
        }
        
        private void CreateLegendIfNeeded() {
            if ((this.legend == null)) {
                this.legend = new global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.Legend();
                // LegendMargin is applied through the Canvas offsets computed below, so the
                // element's own margin is kept at zero.
                this.legend.Margin = new global::Windows.UI.Xaml.Thickness(0);
                this.legend.ItemsSource = this.legendKeys;
                this.legend.Style = this.LegendStyle;
            }
        }
        
        /// <summary>
        /// Each key gets its own ChartMarker style with a single Background setter, so its marker
        /// shows the brush of its slice.
        /// </summary>
        private static global::Windows.UI.Xaml.Style CreateMarkerStyle(global::Windows.UI.Xaml.Media.Brush background) {
            global::Windows.UI.Xaml.Style style = new global::Windows.UI.Xaml.Style(typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.ChartMarker));
            style.Setters.Add(new global::Windows.UI.Xaml.Setter(global::Windows.UI.Xaml.Controls.Control.BackgroundProperty, background));
            return style;
        }
        
        /// <summary>
        /// LeftInside, LeftOutside and any value not tested below place the legend
        /// LegendMargin.Left from the left edge. Right values align its right edge
        /// LegendMargin.Right inside the plot, and Center values centre it with no margin. For
        /// example, plot width 500, legend width 120 and right margin 10 give 370 for RightInside
        /// and 190 for CenterOutside.
        /// </summary>
        private double GetLegendHorizontalPosition(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition horizontalPosition, global::Windows.Foundation.Size plotSize, global::Windows.Foundation.Size legendSize) {
            double horizontalPositionY = this.LegendMargin.Left;
            if (((horizontalPosition == global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition.RightInside) 
                        || (horizontalPosition == global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition.RightOutside))) {
                horizontalPositionY = ((plotSize.Width - this.LegendMargin.Right) 
                            - legendSize.Width);
            }
            else if (((horizontalPosition == global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition.CenterInside) 
                        || (horizontalPosition == global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition.CenterOutside))) {
                horizontalPositionY = ((plotSize.Width / 2) 
                            - (legendSize.Width / 2));
            }
            return horizontalPositionY;
        }
        
        /// <summary>
        /// Works like the horizontal case. Bottom values give plot height minus LegendMargin.Bottom
        /// minus legend height, and Center values centre the legend; every other value uses
        /// LegendMargin.Top. For example, plot height 300, legend height 60 and bottom margin 10
        /// give 230 for Bottom and 120 for Center.
        /// </summary>
        private double GetLegendVerticalPosition(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition verticalPosition, global::Windows.Foundation.Size plotSize, global::Windows.Foundation.Size legendSize) {
            double verticalPositionY = this.LegendMargin.Top;
            if (((verticalPosition == global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition.BottomInside) 
                        || (verticalPosition == global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition.BottomOutside))) {
                verticalPositionY = ((plotSize.Height - this.LegendMargin.Bottom) 
                            - legendSize.Height);
            }
            else if (((verticalPosition == global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition.CenterInside) 
                        || (verticalPosition == global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition.CenterOutside))) {
                verticalPositionY = ((plotSize.Height / 2) 
                            - (legendSize.Height / 2));
            }
            return verticalPositionY;
        }
        
        /// <summary>
        /// Caps each side on its own at the plot's size in that axis minus 80 and passes smaller
        /// values through unchanged. For example, plot height 300 and bottom 250 give a bottom of
        /// 220.
        /// </summary>
        private static global::Windows.UI.Xaml.Thickness FixMarginToRespectMinimumSize(global::Windows.UI.Xaml.Thickness margin, global::Windows.Foundation.Size plotSize) {
            double top = margin.Top;
            double bottom = margin.Bottom;
            double left = margin.Left;
            double right = margin.Right;
            if ((margin.Bottom > (plotSize.Height - 80d))) {
                bottom = (plotSize.Height - 80d);
            }
            if ((margin.Top > (plotSize.Height - 80d))) {
                top = (plotSize.Height - 80d);
            }
            if ((margin.Left > (plotSize.Width - 80d))) {
                left = (plotSize.Width - 80d);
            }
            if ((margin.Right > (plotSize.Width - 80d))) {
                right = (plotSize.Width - 80d);
            }
            return new global::Windows.UI.Xaml.Thickness(left, top, right, bottom);
        }
        
        /// <summary>
        /// Only Outside positions reserve space. TopOutside or BottomOutside put the top plus
        /// bottom margins plus the desired height on that side. LeftOutside or RightOutside put the
        /// left plus right margins plus the desired width on theirs. Inside and Center positions
        /// reserve nothing. For example, BottomOutside with margins 5 and 5 and a desired height of
        /// 40 gives bottom 50, which is then capped.
        /// </summary>
        private global::Windows.UI.Xaml.Thickness GetSpaceNeededForLegend(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.Legend targetLegend, global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition horizontalPosition, global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition verticalPosition, global::Windows.Foundation.Size plotSize) {
            global::Windows.Foundation.Size desiredLegendSize = targetLegend.GetDesiredSize();
            double top = 0;
            double bottom = 0;
            double left = 0;
            double right = 0;
            if ((verticalPosition == global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition.BottomOutside)) {
                bottom = ((this.LegendMargin.Top + this.LegendMargin.Bottom) 
                            + desiredLegendSize.Height);
            }
            else if ((verticalPosition == global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition.TopOutside)) {
                top = ((this.LegendMargin.Top + this.LegendMargin.Bottom) 
                            + desiredLegendSize.Height);
            }
            if ((horizontalPosition == global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition.LeftOutside)) {
                left = ((this.LegendMargin.Left + this.LegendMargin.Right) 
                            + desiredLegendSize.Width);
            }
            else if ((horizontalPosition == global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition.RightOutside)) {
                right = ((this.LegendMargin.Left + this.LegendMargin.Right) 
                            + desiredLegendSize.Width);
            }
            global::Windows.UI.Xaml.Thickness result = new global::Windows.UI.Xaml.Thickness(left, top, right, bottom);
            return PieLegendPlotter.FixMarginToRespectMinimumSize(result, plotSize);
        }
        
        private void UpdateLegendPosition(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.Legend targetLegend, global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition horizontalPosition, global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition verticalPosition, global::Windows.Foundation.Size plotSize) {
            global::Windows.Foundation.Size legendSize = targetLegend.GetMeasuredSize();
            double horizontalPositionY = this.GetLegendHorizontalPosition(horizontalPosition, plotSize, legendSize);
            double verticalPositionY = this.GetLegendVerticalPosition(verticalPosition, plotSize, legendSize);
            global::Windows.UI.Xaml.Controls.Canvas.SetLeft(targetLegend, horizontalPositionY);
            global::Windows.UI.Xaml.Controls.Canvas.SetTop(targetLegend, verticalPositionY);
        }
        
        /// <summary>
        /// For Outside positions the legend's extent across that edge is fixed to its desired size.
        /// Either dimension is then shrunk, but not below 0, if it plus its margins exceeds the
        /// plot size minus 80. For example, plot width 400, margins 10 and 10 and width 350 give
        /// 320 &lt; 370, so the width becomes 300. A Width or Height never set here stays NaN, the
        /// comparison is false and no cap is applied.
        /// </summary>
        private void UpdateLegendSize(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.Legend targetLegend, global::Windows.Foundation.Size plotSize) {
            global::Windows.Foundation.Size desiredLegendSize = targetLegend.GetDesiredSize();
            if (((this.VerticalPosition == global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition.TopOutside) 
                        || (this.VerticalPosition == global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendVerticalPosition.BottomOutside))) {
                targetLegend.Height = desiredLegendSize.Height;
            }
            if (((this.HorizontalPosition == global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition.RightOutside) 
                        || (this.HorizontalPosition == global::QuaneniaSoftware.UI.Xaml.Controls.Charts.LegendHorizontalPosition.LeftOutside))) {
                targetLegend.Width = desiredLegendSize.Width;
            }
            if (((plotSize.Width - 80d) 
                        < (targetLegend.Width 
                        + (this.LegendMargin.Left + this.LegendMargin.Right)))) {
                targetLegend.Width = global::System.Math.Max(0, ((plotSize.Width - 80d) 
                                - (this.LegendMargin.Left 
                                + this.LegendMargin.Right)));
            }
            if (((plotSize.Height - 80d) 
                        < (targetLegend.Height 
                        + (this.LegendMargin.Top + this.LegendMargin.Bottom)))) {
                targetLegend.Height = global::System.Math.Max(0, ((plotSize.Height - 80d) 
                                - (this.LegendMargin.Top 
                                + this.LegendMargin.Bottom)));
            }
        }
        
        /// <summary>
        /// Clears every child of the surface, not only the legend, and removes the explicit Height
        /// and Width before dropping the legend. The next AddPieSlicesToLegend then builds a fresh
        /// legend with the current LegendStyle and an empty key list.
        /// </summary>
        public void Reset() {
            if ((this.legendSurface != null)) {
                this.legendSurface.Children.Clear();
            }
            if ((this.legend != null)) {
                this.legend.ClearValue(global::Windows.UI.Xaml.FrameworkElement.HeightProperty);
                this.legend.ClearValue(global::Windows.UI.Xaml.FrameworkElement.WidthProperty);
            }
            this.legend = null;
            this.legendKeys.Clear();
            this.ChartSpacingNeededForLegend = new global::Windows.UI.Xaml.Thickness();
        }
        
        /// <summary>
        /// Only stores the reference. The legend is added to this surface on the next
        /// AddPieSlicesToLegend.
        /// </summary>
        public void SetLegendSurface(global::Windows.UI.Xaml.Controls.Canvas newLegendSurface) {
            this.legendSurface = newLegendSurface;
        }
    }
}
