/*
 * Turns a polyline into a dense, smooth curve by sampling a cubic segment between each pair of
 * consecutive input points. CreateSplinePoints picks four neighbouring points for each segment,
 * repeating an end point where a neighbour is missing. AddSegment appends samples of that segment
 * to one shared output collection. Only the first segment emits its start point, so adjoining
 * segments do not duplicate the point they share.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {
    using System;
    using Windows.UI.Xaml;
    #region CanonicalSpline

    /// <summary>Locally represents a spline using canonical splines.</summary>
    internal static class CanonicalSpline {
        private static void AddFirstSegment(Windows.UI.Xaml.Media.PointCollection points, Windows.Foundation.Point pt0, Windows.Foundation.Point pt1, Windows.Foundation.Point pt2, Windows.Foundation.Point pt3) {
            AddSegment(points, pt0, pt1, pt2, pt3, true);
        }

        private static void AddSegment(Windows.UI.Xaml.Media.PointCollection points, Windows.Foundation.Point pt0, Windows.Foundation.Point pt1, Windows.Foundation.Point pt2, Windows.Foundation.Point pt3, bool isFirstSegment = false) {
            // The tangent at pt1 is 0.4 times the chord from pt0 to pt2, and the tangent at pt2 is
            // 0.4 times the chord from pt1 to pt3.
            double c0x = 0.4 * (pt2.X - pt0.X);
            double c0y = 0.4 * (pt2.Y - pt0.Y);

            double c1x = 0.4 * (pt3.X - pt1.X);
            double c1y = 0.4 * (pt3.Y - pt1.Y);

            // These cubic coefficients make the curve equal pt1 at t=0 and pt2 at t=1, with slopes
            // c0 and c1 there.
            double ax = c0x + c1x + 2 * pt1.X - 2 * pt2.X;
            double ay = c0y + c1y + 2 * pt1.Y - 2 * pt2.Y;

            double bx = -2 * c0x - c1x - 3 * pt1.X + 3 * pt2.X;
            double by = -2 * c0y - c1y - 3 * pt1.Y + 3 * pt2.Y;

            double cx = c0x;
            double cy = c0y;

            double x0 = pt1.X;
            double y0 = pt1.Y;

            // One sample per 10 units of Manhattan distance, at least 10: pt1 (0,0) and pt2
            // (150,50) give 200/10 = 20.
            int p = Math.Max(10, (int)((Math.Abs(pt1.X - pt2.X) + Math.Abs(pt1.Y - pt2.Y)) / 10));

            int start = 1;
            // Later segments skip i=0 because that sample equals the previous segment's last
            // point.
            if (isFirstSegment)
                start = 0;

            for (int i = start; i < p; i++) {
                // At i = p-1, percent is exactly 1, so each segment ends on pt2.
                double percent = (double)i / (p - 1);
                Windows.Foundation.Point pt = new Windows.Foundation.Point();
                double t3 = percent * percent * percent;
                double t2 = percent * percent;
                pt.X = ax * t3 + bx * t2 + cx * percent + x0;
                pt.Y = ay * t3 + by * t2 + cy * percent + y0;

                points.Add(pt);
            }
        }

        /// <summary>Creates the spline points.</summary>
        /// <param name="points">The points.</param>
        internal static Windows.UI.Xaml.Media.PointCollection CreateSplinePoints(Windows.UI.Xaml.Media.PointCollection points) {
            if ((points == null) || (points.Count == 0))
                return null;

            Windows.UI.Xaml.Media.PointCollection pointsSpline = new Windows.UI.Xaml.Media.PointCollection();

            if (points.Count == 1)
                pointsSpline.Add(points[0]);

            else if (points.Count == 2)
                AddFirstSegment(pointsSpline, points[0], points[0], points[1], points[1]);

            else {
                // With four points, i=0 uses (p0,p0,p1,p2), i=1 uses (p0,p1,p2,p3), i=2 uses
                // (p1,p2,p3,p3), and the last index adds nothing.
                for (int i = 0; i < points.Count; i++) {
                    if (i == 0)
                        AddFirstSegment(pointsSpline, points[0], points[0], points[1], points[2]);

                    else if (i == points.Count - 2)
                        AddSegment(pointsSpline, points[i - 1], points[i], points[i + 1], points[i + 1], false);

                    else if (i != points.Count - 1)
                        AddSegment(pointsSpline, points[i - 1], points[i], points[i + 1], points[i + 2], false);
                }
            }

            return pointsSpline;
        }
    }
    #endregion
}
