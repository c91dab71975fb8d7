using System;
using Windows.Foundation;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {

    /// <summary>
    /// Provides methods to calculate splines.
    /// </summary>
    internal static class CanonicalSpline {

        /// <summary>
        /// Adds a cannonical spline segment consisting of points and a canonical smoothness value to the collection.
        /// </summary>
        /// <param name="points">The collection to which to add the spline segment.</param>
        /// <param name="pt0">The first <see cref="Point"/> of the segment.</param>
        /// <param name="pt1">The second <see cref="Point"/> of the segment.</param>
        /// <param name="pt2">The third <see cref="Point"/> of the segment.</param>
        /// <param name="pt3">The fourth <see cref="Point"/> of the segment.</param>
        private static void AddSegment(PointCollection points, Point pt0, Point pt1, Point pt2, Point pt3) {
            // Each tangent is 0.4 times the chord between the neighbours of the segment's end
            // points. The cubic below gives pt1 at t = 0 and pt2 at t = 1.
            const double tension = 0.4;
            double cx1 = tension * (pt2.X - pt0.X);
            double cy1 = tension * (pt2.Y - pt0.Y);
            double cx2 = tension * (pt3.X - pt1.X);
            double cy2 = tension * (pt3.Y - pt1.Y);
            double ax = cx1 + cx2 + 2.0 * pt1.X - 2.0 * pt2.X;
            double ay = cy1 + cy2 + 2.0 * pt1.Y - 2.0 * pt2.Y;
            double bx = -2.0 * cx1 - cx2 - 3.0 * pt1.X + 3.0 * pt2.X;
            double by = -2.0 * cy1 - cy2 - 3.0 * pt1.Y + 3.0 * pt2.Y;
            double dx = cx1;
            double dy = cy1;
            double cx = pt1.X;
            double cy = pt1.Y;

            // Create points for the spline based on a very loose splittage formula
            int maxPoints = Math.Max(10, (int)((Math.Abs(pt1.X - pt2.X) + Math.Abs(pt1.Y - pt2.Y)) / 10));
            // Starts at index 1 so the t = 0 point, which ends the previous segment, is not added
            // twice. Example: a segment spanning 150 by 50 pixels gets 20 steps and adds 19
            // points; short segments still get 10 steps.
            for (int index = 1; index < maxPoints; index++) {
                double t = ((double)index) / (maxPoints - 1);
                Point pt = new Point(ax * t * t * t + bx * t * t + dx * t + cx, ay * t * t * t + by * t * t + dy * t + cy);
                points.Add(pt);
            }
        }

        /// <summary>
        /// Creates a smooth spline through an array of points.
        /// </summary>
        /// <param name="points">The array of points that need to be processed.</param>
        /// <returns>The array of processed points, forming the spline.</returns>
        internal static PointCollection CreateSplinePoints(PointCollection points) {
            // Null or empty input yields null rather than an empty collection.
            if ((points == null) || (points.Count == 0))
                return null;

            PointCollection result = new PointCollection();
            
			if (points.Count == 1) {
				result.Add(points[0]);
				return result;
			}
			else if (points.Count == 2) {
                // Repeating each end point makes both tangents follow the single chord.
                result.Add(points[0]);
                AddSegment(result, points[0], points[0], points[1], points[1]);
                return result;
            }

            result.Add(points[0]);
            for (int index = 0; index < points.Count; index++) {
                // The first and last segments repeat their outer point as the missing neighbour.
                // No segment starts at the last point, so it is skipped.
                if (index == 0)
                    AddSegment(result, points[0], points[0], points[1], points[2]);
                else if (index == points.Count - 2)
                    AddSegment(result, points[index - 1], points[index], points[index + 1], points[index + 1]);
                else if (index == points.Count - 1)
                    continue;
                else
                    AddSegment(result, points[index - 1], points[index], points[index + 1], points[index + 2]);
            }

            return result;
        }
    }
}
