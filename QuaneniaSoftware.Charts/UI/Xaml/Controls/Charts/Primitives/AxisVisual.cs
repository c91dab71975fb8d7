using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {
  /// <summary>
  /// Base class for a visual component of axis for given XYAxisPlotter
  /// </summary>
  [TemplatePart(Name = PartDrawingSurface, Type = typeof(Canvas))]
  [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
  public abstract class AxisVisual : Control {
    private const string PartDrawingSurface = "PART_DrawingSurface";

    protected static readonly Size Infinity = new Size(Double.PositiveInfinity, Double.PositiveInfinity);
    internal const double LabelMargin = 3;
    internal const double DefaultSize = 40;
    internal const double MajorTickSize = 10;
    internal const double MinorTickSize = 5;
    private static readonly Brush majorTickBrush = new SolidColorBrush(Colors.DarkGray);
    private static readonly Brush minorTickBrush = new SolidColorBrush(Colors.LightGray);

    private IXYAxisPlotter axisPlotter;
    /// <summary>
    /// The title control and both tick Paths are created once and reused across templates and
    /// refreshes. Only their style, content and figures change.
    /// </summary>
    internal readonly ContentControl titleControl = new ContentControl();
    internal Canvas drawingSurface;
    internal Canvas labelSurface;

    internal readonly Path majorTicks = new Path();
    internal readonly Path minorTicks = new Path();
    internal readonly PathGeometry majorTicksGeometry = new PathGeometry();
    internal readonly PathGeometry minorTicksGeometry = new PathGeometry();

    /// <summary>
    /// The AxisPlotter setter rejects null, so every other member can dereference axisPlotter
    /// without a check.
    /// </summary>
    internal AxisVisual(IXYAxisPlotter axisPlotter) {
      AxisPlotter = axisPlotter;
    }

    /// <remark>
    ///  When axis plot size changes, update available ticks
    /// </remark>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    protected bool AreAnyTicksVisible(Size plotSize) {
      // UpdateTickIntervals must run first so the position lists checked next match plotSize. The
      // result is true only when a tick kind is enabled and at least one major or minor position
      // exists.
      axisPlotter.UpdateTickIntervals(plotSize);
      return (axisPlotter.AreMajorTicksVisible || axisPlotter.AreMinorTicksVisible) && (axisPlotter.TickMajorPositions.Any() || axisPlotter.TickMinorPositions.Any());
    }

    /// <summary>
    ///   Gets or sets a reference to set axis plotter
    /// </summary>
    /// <value>Axis plotter</value>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    internal IXYAxisPlotter AxisPlotter {
      get { return axisPlotter; }

      set {
        if (value == null) {
          throw new ArgumentNullException("value");
        }

        axisPlotter = value;
      }
    }

    /// <remark>
    /// Method will remove all elements from the drawing surface and all cached paths
    /// </remark>
    private void ClearDrawingSurface() {
      labelSurface.Children.Clear();
      majorTicksGeometry.Figures.Clear();
      minorTicksGeometry.Figures.Clear();
    }

    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    private void DrawAxes(Size plotSize) {
      // Before the template is applied there is no surface, so drawing is skipped without error.
      if (drawingSurface == null) {
        return;
      }

      // Labels and tick figures are rebuilt on every call. Without clearing, figures would pile up
      // across refreshes. The tick Paths themselves stay on the surface.
      ClearDrawingSurface();
      DrawAxisTitle();

      // An axis with no visible ticks gets no spine line.
      if (AreAnyTicksVisible(plotSize)) {
        DrawSpine(plotSize);
      }

      DrawTicksAndLabelsForAxis(plotSize);
    }

    private void DrawAxisTitle() {
        titleControl.Style = axisPlotter.TitleStyle;
        titleControl.Content = axisPlotter.Title;
    }

    private void DrawLabel(AxisTick majorTick, Style labelStyle, double angle, Size plotSize) {
      var label = new TextBlock {
        Text = majorTick.Label,
        Style = labelStyle
      };
      labelSurface.Children.Add(label);

      // The label is on the surface before it is placed and rotated. Rotation measures it
      // afterwards.
      PlaceLabelAtPosition(label, majorTick.Position, angle, plotSize);
      SetLabelRotation(label, angle);
    }

    private void DrawTicksAndLabelsForAxis(Size plotSize) {
      // Tick styles are reapplied on each draw, so style changes on the plotter show up at the
      // next refresh.
      UpdateTickStyleAndStroke();

      // Labels follow major positions only. A label is still drawn when major ticks are hidden.
      foreach (var majorTick in axisPlotter.TickMajorPositions) {
        if (axisPlotter.AreMajorTicksVisible) {
          DrawMajorTickAtPosition(majorTick.Position, plotSize);
        }

        if (axisPlotter.AreLabelsVisible) {
          DrawLabel(majorTick, axisPlotter.LabelStyle, axisPlotter.LabelAngle, plotSize);
        }
      }

      if (axisPlotter.AreMinorTicksVisible) {
        foreach (var minorTick in axisPlotter.TickMinorPositions) {
          DrawMinorTickAtPosition(minorTick.Position, plotSize);
        }
      }
    }

    protected static Size GetTextBlockMeasuredSize(TextBlock textBlock) {
      if (textBlock == null) {
        throw new ArgumentNullException("textBlock");
      }

      // Measuring with unbounded size keeps the text from wrapping. MinWidth and MinHeight act as
      // a floor on the result.
      textBlock.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
      return new Size(
        Math.Max(textBlock.MinWidth, textBlock.ActualWidth),
        Math.Max(textBlock.MinHeight, textBlock.ActualHeight));
    }

    /// <summary>
    /// Initialize storage for major ticks of AxisControl (cached Path with PathGeometry)
    /// </summary>
    private void InitializeMajorTicks() {
      majorTicks.Data = majorTicksGeometry;
      drawingSurface.Children.Add(majorTicks);
    }

    /// <summary>
    /// Initializes the minor ticks storage used to avoid recalculating of the ticks
    /// </summary>
    private void InitializeMinorTicks() {
      minorTicks.Data = minorTicksGeometry;
      drawingSurface.Children.Add(minorTicks);
    }

    private Boolean IsTickMajorStrokeThicknessAnEvenNumber() {
      return IsStyleStrokeThicknessAnEvenNumber(axisPlotter.TickMajorStyle);
    }

    private Boolean IsTickMinorStrokeThicknessAnEvenNumber() {
      return IsStyleStrokeThicknessAnEvenNumber(axisPlotter.TickMinorStyle);
    }

    private static Boolean IsStyleStrokeThicknessAnEvenNumber(Style style) {
      var thickness = 1d;

      if(style != null) {
        // If several setters target StrokeThickness, the last one wins. With no style or no
        // setter, the thickness stays 1, which counts as odd.
        foreach(Setter setter in style.Setters) {
          if(setter.Property == Shape.StrokeThicknessProperty) {
            thickness = (Double)setter.Value;
          }
        }
      }

      return thickness % 2 == 0;
    }

    private static Boolean DoesStyleContainSetterForStroke(Style tickStyle) {
      var doesStyleContainSetterForStroke = false;

      if(tickStyle != null) {
        foreach(Setter setter in tickStyle.Setters) {
          if(setter.Property.Equals(Shape.StrokeProperty)) {
            doesStyleContainSetterForStroke = true;
            break;
          }
        }
      }

      return doesStyleContainSetterForStroke;
    }

    // mid pixel for ticks is 0.5px if ticks stroke width is odd, to snap lines to full pixels
    protected Double TickMajorMidPixel {
      get {
        if(IsTickMajorStrokeThicknessAnEvenNumber()) {
          return 0;
        }

        // Example: with thickness 1, a line at x = 10.5 fills pixel column 10 exactly instead of
        // half-covering columns 9 and 10. With thickness 2 the offset is 0.
        return 0.5;
      }
    }

    // mid pixel for ticks is 0.5px if ticks stroke width is odd, to snap lines to full pixels
    protected Double TickMinorMidPixel {
      get {
        if(IsTickMinorStrokeThicknessAnEvenNumber()) {
          return 0;
        }

        return 0.5;
      }
    }

    protected static double GetRealNumberOrDefault(double value, double defaultValue) {
      var result = defaultValue;

      // Only infinities are replaced. NaN passes through unchanged.
      if(!Double.IsInfinity(value)) {
        result = value;
      }

      return result;
    }

    /// <summary>
    /// Gets whether this axis should be visible.
    /// <remarks>Ticks visibility also affects spine visibility. Set visibility in AxisPlotter property.</remarks>
    /// </summary>
    public Boolean IsSpineVisible() {
      // The fixed 100x100 size is only a sample for this check. It also recomputes tick intervals
      // on the plotter.
      return AreAnyTicksVisible(new Size(100, 100));
    }

    /// <summary>
    /// It the tickStyle contains setter for Stroke, do nothing, otherwise use default drawing
    /// </summary>
    /// <param name="ticks">The ticks for which this method sets / doesn't the default stroke settings</param>
    /// <param name="tickStyle"></param>
    /// <param name="defaultStroke"></param>
    private static void SetTickStrokeToDefaultIfNotStyled(Path ticks, Style tickStyle, Brush defaultStroke) {
        // A locally set Stroke would override the style's setter, so the default brush is applied
        // only when the style has no Stroke setter.
        var doesStyleContainSetterForStroke = !DoesStyleContainSetterForStroke(tickStyle);

        if(doesStyleContainSetterForStroke) {
            ticks.Stroke = defaultStroke;
        }
    }

    /// <summary>
    /// Factory method for AxisTitle of the AxisVisual. Used for visual customization.
    /// </summary>
    /// <param name="resources">Resources from actual DrawingSurface. Title of the axis might use the resources.</param>
    /// <returns>DataTemplate for title of the axis.</returns>
    protected abstract DataTemplate GetTitleTemplateFromResources(ResourceDictionary resources);

    protected abstract void UpdateTitlePosition(Size plotSize);

    /// <summary>
    /// Helper method, draws the spine of the axis as PathFigure.
    /// </summary>
    /// <param name="plotSize"></param>
    protected abstract void DrawSpine(Size plotSize);

    protected abstract void DrawMajorTickAtPosition(Double position, Size plotSize);

    protected abstract void DrawMinorTickAtPosition(Double position, Size plotSize);

    private static void SetLabelRotation(TextBlock label, double angle) {
      var labelBounds = GetTextBlockMeasuredSize(label);

      var transform = new RotateTransform();
      transform.Angle = angle;
      // The pivot is the right edge at mid-height of the measured label. For example, a 60x20
      // label turns around (60, 10).
      transform.CenterX = labelBounds.Width;
      transform.CenterY = labelBounds.Height / 2.0;
      label.RenderTransform = transform;
    }

    /// <summary>
    /// Helper method, draw line on given geometry using coordinates given
    /// </summary>
    protected static void DrawLineOnGeometry(PathGeometry geometry, Double x1, Double y1, Double x2, Double y2) {
      if (geometry == null) {
        throw new ArgumentNullException("geometry");
      }

      // Each line gets its own figure, so consecutive ticks are never joined by a segment.
      var figure = new PathFigure { StartPoint = new Point(x1, y1), };
      var segment = new LineSegment {
        Point = new Point(x2, y2)
      };
      figure.Segments.Add(segment);

      geometry.Figures.Add(figure);
    }

    protected abstract void PlaceLabelAtPosition(TextBlock label, Double position, Double angle, Size plotSize);

    private void UpdateTickStyleAndStroke() {
      majorTicks.Style = axisPlotter.TickMajorStyle;
      minorTicks.Style = axisPlotter.TickMinorStyle;

      SetTickStrokeToDefaultIfNotStyled(majorTicks, axisPlotter.TickMajorStyle, majorTickBrush);
      SetTickStrokeToDefaultIfNotStyled(minorTicks, axisPlotter.TickMinorStyle, minorTickBrush);
    }

    protected override void OnApplyTemplate() {
      base.OnApplyTemplate();

      // The template must supply a Canvas named PART_DrawingSurface.
      drawingSurface = (Canvas)GetTemplateChild(PartDrawingSurface);
      // Clearing keeps a reapplied template from holding duplicates. The add order makes major
      // ticks draw over minor ticks, and both over labels and title.
      drawingSurface.Children.Clear();
      labelSurface = new Canvas {
        HorizontalAlignment = HorizontalAlignment.Stretch,
        VerticalAlignment = VerticalAlignment.Stretch
      };
      drawingSurface.Children.Add(labelSurface);
      drawingSurface.Children.Add(titleControl);
      titleControl.ContentTemplate = GetTitleTemplateFromResources(drawingSurface.Resources);

      InitializeMinorTicks();

      InitializeMajorTicks();
    }

    /// <summary>
    /// Method rebuilds the axis line, ticks under given points, labels.
    /// </summary>
    /// <param name="plotSize">Size of drawing surface of the axis. Used for calculation of occupied space.</param>
    public virtual void Refresh(Size plotSize) {
      DrawAxes(plotSize);
      UpdateTitlePosition(plotSize);
    }
  }
}
