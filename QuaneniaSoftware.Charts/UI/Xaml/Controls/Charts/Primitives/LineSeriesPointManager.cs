using System;
using System.Linq;
using Windows.Foundation;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives
{
  /// <summary>
  /// Provides line series point handling.
  /// </summary>
  internal class LineSeriesPointManager
  {
    #region Data Members
    /// <summary>
    /// Each collection is null when its feature was not requested in the constructor. The matching
    /// property then returns null, and adding points or closing skips it.
    /// </summary>
    private PointCollection areaPoints;
    private PointCollection linePoints;
    private PointCollection stackedClipPoints;
    #endregion
    #region Constructors/Destructors

    /// <summary>
    /// Initializes a new instance of the <see cref="LineSeriesPointManager"/> class.
    /// </summary>
    /// <param name="hasArea">Whether there's an area curve.</param>
    /// <param name="hasLine">Whether there's a line.</param>
    /// <param name="isStacked">Whether the series is stacked.</param>
    public LineSeriesPointManager(Boolean hasArea, Boolean hasLine, Boolean isStacked)
    {
      if (hasArea)
        this.areaPoints = new PointCollection();
      if (hasLine)
        this.linePoints = new PointCollection();
      if (isStacked)
        this.stackedClipPoints = new PointCollection();
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Closes the point list for fills.
    /// </summary>
    /// <param name="points">The point collection to close.</param>
    /// <param name="baselineY">The Y position that will be used as the baseline of the area curve.  Normally it is equal to zero.</param>
    private static void ClosePoints(PointCollection points, Double baselineY)
    {
      // Nothing is added to an empty collection.
      if ((points == null) || (points.Count == 0))
        return;

      Point firstPoint = points[0];
      // This is the last point in the collection at the time of the call.
      Point secondLastPoint = points[points.Count - 1];

      //Add to end of points from x of last first
      if (secondLastPoint.Y != baselineY)
        points.Add(new Point(secondLastPoint.X, baselineY));
      //Add to end of points from x of first
      if (firstPoint.Y != baselineY)
        points.Add(new Point(firstPoint.X, baselineY));
    }

    #endregion
    #region Public Methods

    /// <summary>
    /// Adds the argument point.
    /// </summary>
    /// <param name="point">The point to be added.</param>
    public void AddPoint(Point point)
    {
      //Add point for area fill/clip
      if (this.areaPoints != null)
        this.areaPoints.Add(point);

      //Add point for stacked clip
      if (this.stackedClipPoints != null)
        this.stackedClipPoints.Add(point);

      //Create copy for line (line may not pass through points because it gets adjusted when using a spline line)
      if (this.linePoints != null)
      {
        Point newPoint = new Point(point.X, point.Y);

        //Add point for line
        if (this.linePoints != null)
          this.linePoints.Add(newPoint);
      }
    }

    /// <summary>
    /// Gets the area (fill) points collection.
    /// </summary>
    /// <value>The area (fill) points collection.</value>
    public PointCollection AreaPoints
    {
      get
      {
        return this.areaPoints;
      }
    }

    /// <summary>
    /// Closes the point list for fills.
    /// </summary>
    /// <param name="baselinePosition">The position that will be used as the baseline of the curve.  Normally it is equal to zero.</param>
    public void ClosePoints(Double baselinePosition)
    {
      // The line points are left open, because a stroke must not run along the baseline.
      LineSeriesPointManager.ClosePoints(this.areaPoints, baselinePosition);
      LineSeriesPointManager.ClosePoints(this.stackedClipPoints, baselinePosition);
    }

    /// <summary>
    /// Updates the point collection to contain spline points based on the current points.
    /// </summary>
    public void ConvertToSplinePoints()
    {
      // Each collection is replaced by a new instance, so references taken earlier from the
      // properties no longer reflect the spline points.
      if (this.areaPoints != null)
        this.areaPoints = CanonicalSpline.CreateSplinePoints(this.areaPoints);
      if (this.linePoints != null)
        this.linePoints = CanonicalSpline.CreateSplinePoints(this.linePoints);
      if (this.stackedClipPoints != null)
        this.stackedClipPoints = CanonicalSpline.CreateSplinePoints(this.stackedClipPoints);
    }

    /// <summary>
    /// Gets the line (stroke) points collection.
    /// </summary>
    /// <value>The line (stroke) points collection.</value>
    public PointCollection LinePoints
    {
      get
      {
        return this.linePoints;
      }
    }

    /// <summary>
    /// Gets the stacked clip points collection.
    /// </summary>
    /// <value>The stacked clip points collection.</value>
    public PointCollection StackedClipPoints
    {
      get
      {
        return this.stackedClipPoints;
      }
    }

    #endregion
  }
}
