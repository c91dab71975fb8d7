/*
 * Draws one pie or doughnut slice as a templated control. The slice covers Percentage of a full
 * turn starting at StartAngle, lies between HoleRadius and Radius, and is centred in
 * DrawingBounds. Each measure pass rebuilds PathData and a sampled polygon of the same outline,
 * exposed as CollisionPolygon. PathData is either two concentric ellipses for a full circle or a
 * closed figure of two lines and two arcs. Every point comes from GetRotatedTranslatedPoint, which
 * rotates a point on the positive Y axis by an angle and moves it to the centre. The tether
 * methods give the two ends of a short line pointing out from the slice's middle angle.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {
    using QuaneniaSoftware.UI.Xaml.Controls.Charts;
    using QuaneniaSoftware.UI.Xaml.Extensions;
    using System;
    using System.Collections.Generic;
    using Windows.Foundation;
    using Windows.UI.Core;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Automation;
    using Windows.UI.Xaml.Automation.Peers;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Media.Animation;
    using Windows.UI.Xaml.Shapes;
    
    
    public partial class PieSlice : global::Windows.UI.Xaml.Controls.Control, global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.IPieSlice {
        
        /// <summary>
        /// AngleRange multiplies Percentage by this, so Percentage is a fraction of the circle and
        /// angles are in degrees: 0.25 gives 90.
        /// </summary>
        internal const double DegreesInCircle = 360D;
        
        private const string PartPath = "PART_Path";
        
        /// <summary>
        /// Sample count a whole circle would get; GetPointsInArc scales it by Percentage.
        /// </summary>
        internal const int PointsInFullCollisionArc = 30;
        
        /// <summary>
        /// How far the tether's end lies beyond Radius.
        /// </summary>
        internal const double TetherLength = 10D;
        
        /// <summary>
        /// Cleared and refilled on each measure pass. CollisionPolygon returns this same list, so a
        /// reference taken earlier shows the latest pass.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Windows.Foundation.Point> collisionPolygon = new global::System.Collections.Generic.List<global::Windows.Foundation.Point>();
        
        private readonly global::System.Collections.Generic.List<object> originalItems = new global::System.Collections.Generic.List<object>();
        
        /// <summary>
        /// A single PathGeometry reused by DrawCircleSegment, which clears its figures before each
        /// redraw.
        /// </summary>
        private readonly global::Windows.UI.Xaml.Media.PathGeometry pathGeometry = new global::Windows.UI.Xaml.Media.PathGeometry();
        
        private readonly global::System.Collections.Generic.List<object> values = new global::System.Collections.Generic.List<object>();
        
        /// <summary>
        /// These properties are registered with no change callbacks, so setting them redraws
        /// nothing by itself; the geometry picks up new values only when MeasureOverride runs.
        /// </summary>
        public static readonly global::Windows.UI.Xaml.DependencyProperty DrawingBoundsProperty = global::Windows.UI.Xaml.DependencyProperty.Register("DrawingBounds", typeof(global::Windows.Foundation.Rect), typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice), new global::Windows.UI.Xaml.PropertyMetadata(default(global::Windows.Foundation.Rect)));

        public static readonly global::Windows.UI.Xaml.DependencyProperty HoleRadiusProperty = global::Windows.UI.Xaml.DependencyProperty.Register("HoleRadius", typeof(double), typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice), new global::Windows.UI.Xaml.PropertyMetadata(0d));

        public static readonly global::Windows.UI.Xaml.DependencyProperty LabelPositionProperty = global::Windows.UI.Xaml.DependencyProperty.Register("LabelPosition", typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSliceLabelPosition), typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice), new global::Windows.UI.Xaml.PropertyMetadata(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSliceLabelPosition.Inside));

        public static readonly global::Windows.UI.Xaml.DependencyProperty PathDataProperty = global::Windows.UI.Xaml.DependencyProperty.Register("PathData", typeof(global::Windows.UI.Xaml.Media.Geometry), typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice), new global::Windows.UI.Xaml.PropertyMetadata(null));

        public static readonly global::Windows.UI.Xaml.DependencyProperty PercentageProperty = global::Windows.UI.Xaml.DependencyProperty.Register("Percentage", typeof(double), typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice), new global::Windows.UI.Xaml.PropertyMetadata(0d));

        public static readonly global::Windows.UI.Xaml.DependencyProperty RadiusProperty = global::Windows.UI.Xaml.DependencyProperty.Register("Radius", typeof(double), typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice), new global::Windows.UI.Xaml.PropertyMetadata(0d));

        public static readonly global::Windows.UI.Xaml.DependencyProperty StartAngleProperty = global::Windows.UI.Xaml.DependencyProperty.Register("StartAngle", typeof(double), typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice), new global::Windows.UI.Xaml.PropertyMetadata(0d));

        public static readonly global::Windows.UI.Xaml.DependencyProperty TitleProperty = global::Windows.UI.Xaml.DependencyProperty.Register("Title", typeof(string), typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice), new global::Windows.UI.Xaml.PropertyMetadata(null));

        /// <summary>
        /// Filled from the template's PART_Path in OnApplyTemplate.
        /// </summary>
        internal global::Windows.UI.Xaml.Shapes.Path Path;
        
        public PieSlice() {
            // Makes the control look up the default style, and so the template containing
            // PART_Path, keyed by the PieSlice type.
            this.DefaultStyleKey = typeof(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice);
        }
        
        /// <summary>
        /// Sweep in degrees; for example, Percentage 0.25 gives 90.
        /// </summary>
        private double AngleRange {
            get {
                return (this.Percentage * global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.DegreesInCircle);
            }
        }
        
        public global::System.Collections.Generic.IEnumerable<global::Windows.Foundation.Point> CollisionPolygon {
            get {
                return this.collisionPolygon;
            }
        }
        
        public global::Windows.Foundation.Rect DrawingBounds {
            get {
                return ((global::Windows.Foundation.Rect)(this.GetValue(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.DrawingBoundsProperty)));
            }
            set {
                this.SetValue(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.DrawingBoundsProperty, value);
            }
        }
        
        /// <summary>
        /// For example, StartAngle 30 and Percentage 0.25 give 120.
        /// </summary>
        public double EndAngle {
            get {
                return (this.StartAngle + this.AngleRange);
            }
        }
        
        public double HoleRadius {
            get {
                return ((double)(this.GetValue(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.HoleRadiusProperty)));
            }
            set {
                this.SetValue(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.HoleRadiusProperty, value);
            }
        }
        
        public global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSliceLabelPosition LabelPosition {
            get {
                return ((global::QuaneniaSoftware.UI.Xaml.Controls.Charts.PieSliceLabelPosition)(this.GetValue(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.LabelPositionProperty)));
            }
            set {
                this.SetValue(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.LabelPositionProperty, value);
            }
        }
        
        public System.Collections.Generic.IList<object> OriginalItems {
            get {
                return this.originalItems;
            }
        }
        
        public global::Windows.UI.Xaml.Media.Geometry PathData {
            get {
                return ((global::Windows.UI.Xaml.Media.Geometry)(this.GetValue(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.PathDataProperty)));
            }
            set {
                this.SetValue(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.PathDataProperty, value);
            }
        }
        
        public double Percentage {
            get {
                return ((double)(this.GetValue(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.PercentageProperty)));
            }
            set {
                this.SetValue(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.PercentageProperty, value);
            }
        }
        
        public double Radius {
            get {
                return ((double)(this.GetValue(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.RadiusProperty)));
            }
            set {
                this.SetValue(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.RadiusProperty, value);
            }
        }
        
        public double StartAngle {
            get {
                return ((double)(this.GetValue(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.StartAngleProperty)));
            }
            set {
                this.SetValue(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.StartAngleProperty, value);
            }
        }
        
        public string Title {
            get {
                return ((string)(this.GetValue(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.TitleProperty)));
            }
            set {
                this.SetValue(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.TitleProperty, value);
            }
        }
        
        public System.Collections.Generic.IList<object> Values {
            get {
                return this.values;
            }
        }
        
        /// <summary>
        /// A circle of HoleRadius at the centre. DrawFullCircle pairs it with the outer circle to
        /// cut out the hole.
        /// </summary>
        private global::Windows.UI.Xaml.Media.EllipseGeometry BuildHoleGeometry(global::Windows.Foundation.Rect drawingBounds) {
            global::Windows.UI.Xaml.Media.EllipseGeometry holeGeometry = new global::Windows.UI.Xaml.Media.EllipseGeometry();
            holeGeometry.RadiusX = this.HoleRadius;
            holeGeometry.RadiusY = this.HoleRadius;
            holeGeometry.Center = PieSlice.GetCenterPoint(drawingBounds);
            return holeGeometry;
        }
        
        /// <summary>
        /// A circle of Radius at the centre of the bounds, used only for the full-circle form.
        /// </summary>
        private global::Windows.UI.Xaml.Media.EllipseGeometry BuildSliceGeometry(global::Windows.Foundation.Rect drawingBounds) {
            global::Windows.UI.Xaml.Media.EllipseGeometry sliceGeometry = new global::Windows.UI.Xaml.Media.EllipseGeometry();
            sliceGeometry.RadiusX = this.Radius;
            sliceGeometry.RadiusY = this.Radius;
            sliceGeometry.Center = PieSlice.GetCenterPoint(drawingBounds);
            return sliceGeometry;
        }
        
        /// <summary>
        /// Walks the same outline as the path: inner start, outer start, outer samples up to the
        /// end angle, outer end, inner end, then the inner samples reversed so the walk returns
        /// toward the start angle without crossing itself. For example, Percentage 0.2 gives 4
        /// corner points plus 6 outer and 6 inner samples, 16 points in all.
        /// </summary>
        private void CreateCollisionPolygon(global::Windows.Foundation.Rect drawingBounds) {
            this.collisionPolygon.Clear();
            this.collisionPolygon.Add(this.GetFirstLineStartPoint(drawingBounds));
            this.collisionPolygon.Add(this.GetFirstLineEndPoint(drawingBounds));
            this.collisionPolygon.AddRange(this.GetPointsInArc(this.Radius, drawingBounds));
            this.collisionPolygon.Add(this.GetSecondLineStartPoint(drawingBounds));
            this.collisionPolygon.Add(this.GetSecondLineEndPoint(drawingBounds));
            global::System.Collections.Generic.List<global::Windows.Foundation.Point> holePoints = new global::System.Collections.Generic.List<global::Windows.Foundation.Point>(this.GetPointsInArc(this.HoleRadius, drawingBounds));
            holePoints.Reverse();
            this.collisionPolygon.AddRange(holePoints);
        }
        
        private global::Windows.UI.Xaml.Media.LineSegment CreateFirstLineSegment(global::Windows.Foundation.Rect drawingBounds) {
            global::Windows.UI.Xaml.Media.LineSegment lineSegment = new global::Windows.UI.Xaml.Media.LineSegment();
            lineSegment.Point = this.GetFirstLineEndPoint(drawingBounds);
            return lineSegment;
        }
        
        /// <summary>
        /// Closes the figure along the hole back to its start point, sweeping counterclockwise to
        /// retrace the outer clockwise arc. Above half a circle the sweep exceeds 180 degrees,
        /// which needs the large-arc flag.
        /// </summary>
        private global::Windows.UI.Xaml.Media.ArcSegment CreateFourthArcSegment(global::Windows.Foundation.Point endPoint) {
            global::Windows.UI.Xaml.Media.ArcSegment arcSegment = new global::Windows.UI.Xaml.Media.ArcSegment();
            arcSegment.Size = new global::Windows.Foundation.Size(this.HoleRadius, this.HoleRadius);
            arcSegment.Point = endPoint;
            arcSegment.SweepDirection = global::Windows.UI.Xaml.Media.SweepDirection.Counterclockwise;
            if ((this.Percentage > 0.5)) {
                arcSegment.IsLargeArc = true;
            }
            return arcSegment;
        }
        
        /// <summary>
        /// Outer edge from the outer start point to the outer end point. For example, Percentage
        /// 0.6 is a 216 degree sweep, so IsLargeArc is set; without it the arc would take the short
        /// way round.
        /// </summary>
        private global::Windows.UI.Xaml.Media.ArcSegment CreateSecondArcSegment(global::Windows.Foundation.Rect drawingBounds) {
            global::Windows.UI.Xaml.Media.ArcSegment arcSegment = new global::Windows.UI.Xaml.Media.ArcSegment();
            arcSegment.Point = this.GetSecondLineStartPoint(drawingBounds);
            arcSegment.Size = new global::Windows.Foundation.Size(this.Radius, this.Radius);
            arcSegment.SweepDirection = global::Windows.UI.Xaml.Media.SweepDirection.Clockwise;
            if ((this.Percentage > 0.5)) {
                arcSegment.IsLargeArc = true;
            }
            return arcSegment;
        }
        
        private global::Windows.UI.Xaml.Media.LineSegment CreateThirdLineSegment(global::Windows.Foundation.Rect drawingBounds) {
            global::Windows.UI.Xaml.Media.LineSegment lineSegment = new global::Windows.UI.Xaml.Media.LineSegment();
            lineSegment.Point = this.GetSecondLineEndPoint(drawingBounds);
            return lineSegment;
        }
        
        /// <summary>
        /// The figure starts on the hole at StartAngle, runs out to Radius, arcs to the end angle,
        /// comes back in to HoleRadius and arcs back. PathData is assigned the reused geometry
        /// before the figure is added; because it is the same instance, the new figure still shows.
        /// </summary>
        private void DrawCircleSegment(global::Windows.Foundation.Rect drawingBounds) {
            this.pathGeometry.Figures.Clear();
            this.pathGeometry.FillRule = global::Windows.UI.Xaml.Media.FillRule.EvenOdd;
            this.PathData = this.pathGeometry;
            global::Windows.UI.Xaml.Media.PathFigure pathFigure = new global::Windows.UI.Xaml.Media.PathFigure();
            pathFigure.StartPoint = this.GetFirstLineStartPoint(drawingBounds);
            pathFigure.Segments.Add(this.CreateFirstLineSegment(drawingBounds));
            pathFigure.Segments.Add(this.CreateSecondArcSegment(drawingBounds));
            pathFigure.Segments.Add(this.CreateThirdLineSegment(drawingBounds));
            pathFigure.Segments.Add(this.CreateFourthArcSegment(pathFigure.StartPoint));
            this.pathGeometry.Figures.Add(pathFigure);
        }
        
        /// <summary>
        /// A single ArcSegment whose start and end points coincide draws nothing, so a full ring is
        /// built as two ellipses. GeometryGroup's default EvenOdd fill leaves the inner circle
        /// unfilled.
        /// </summary>
        private void DrawFullCircle(global::Windows.Foundation.Rect drawingBounds) {
            global::Windows.UI.Xaml.Media.GeometryGroup group = new global::Windows.UI.Xaml.Media.GeometryGroup();
            group.Children.Add(this.BuildSliceGeometry(drawingBounds));
            group.Children.Add(this.BuildHoleGeometry(drawingBounds));
            this.PathData = group;
        }
        
        /// <summary>
        /// Picks the two-ellipse form when IsFullCircle holds, otherwise the open-sector figure.
        /// </summary>
        private void DrawPieSlice(global::Windows.Foundation.Rect drawingBounds) {
            if (this.IsFullCircle()) {
                this.DrawFullCircle(drawingBounds);
                return;
            }
            this.DrawCircleSegment(drawingBounds);
        }
        
        /// <summary>
        /// For example, bounds at (10, 20) of size 200 by 100 give (110, 70).
        /// </summary>
        private static global::Windows.Foundation.Point GetCenterPoint(global::Windows.Foundation.Rect drawingBounds) {
            double x = (drawingBounds.X + (drawingBounds.Width / 2));
            double y = (drawingBounds.Y + (drawingBounds.Height / 2));
            return new global::Windows.Foundation.Point(x, y);
        }
        
        /// <summary>
        /// Outer corner at StartAngle, where the first line ends.
        /// </summary>
        private global::Windows.Foundation.Point GetFirstLineEndPoint(global::Windows.Foundation.Rect drawingBounds) {
            global::Windows.Foundation.Point pointBeforeRotation = new global::Windows.Foundation.Point(0, this.Radius);
            return PieSlice.GetRotatedTranslatedPoint(pointBeforeRotation, this.StartAngle, drawingBounds);
        }
        
        /// <summary>
        /// Inner corner at StartAngle, the figure's start point and the polygon's first point.
        /// </summary>
        private global::Windows.Foundation.Point GetFirstLineStartPoint(global::Windows.Foundation.Rect drawingBounds) {
            global::Windows.Foundation.Point pointBeforeRotation = new global::Windows.Foundation.Point(0, this.HoleRadius);
            return PieSlice.GetRotatedTranslatedPoint(pointBeforeRotation, this.StartAngle, drawingBounds);
        }
        
        /// <summary>
        /// The count is Percentage times 30 rounded, with Math.Round sending halves to even. For
        /// example, Percentage 0.2 gives 6 points 12 degrees apart, at StartAngle + 12 through
        /// StartAngle + 72. Index starts at 1, so the start angle is left out and the last point
        /// lands on the end angle. If the count rounds to 0 (Percentage at most 1/60), the division
        /// gives infinity or NaN, but the loop never runs and the list is empty.
        /// </summary>
        private global::System.Collections.Generic.IEnumerable<global::Windows.Foundation.Point> GetPointsInArc(double radius, global::Windows.Foundation.Rect drawingBounds) {
            global::System.Collections.Generic.List<global::Windows.Foundation.Point> points = new global::System.Collections.Generic.List<global::Windows.Foundation.Point>();
            int numberOfPointsInCircle = ((int)(global::System.Math.Round((this.Percentage * global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.PointsInFullCollisionArc))));
            double angleIncrement = (this.AngleRange / numberOfPointsInCircle);
            for (int index = 1; (index <= numberOfPointsInCircle); index++) {
                global::Windows.Foundation.Point pointBeforeRotation = new global::Windows.Foundation.Point(0, radius);
                global::Windows.Foundation.Point tempPoint = PieSlice.GetRotatedTranslatedPoint(pointBeforeRotation, (this.StartAngle + (angleIncrement * index)), drawingBounds);
                points.Add(tempPoint);
            }
            return points;
        }
        
        /// <summary>
        /// Rotates with the Rotate extension, then shifts by the centre of the bounds. Callers pass
        /// (0, r), so before rotation a point lies r below the centre, since Y grows downward. For
        /// example, bounds at (0, 0) of size 200 by 200 shift a rotated (x, y) to (x + 100, y +
        /// 100).
        /// </summary>
        private static global::Windows.Foundation.Point GetRotatedTranslatedPoint(global::Windows.Foundation.Point pointBeforeRotation, double angle, global::Windows.Foundation.Rect drawingBounds) {
            global::Windows.Foundation.Point pointAfterRotation = pointBeforeRotation.Rotate(angle);
            double translateX = ((drawingBounds.Width / 2) 
                        + drawingBounds.X);
            double translateY = ((drawingBounds.Height / 2) 
                        + drawingBounds.Y);
            return new global::Windows.Foundation.Point((pointAfterRotation.X + translateX), (pointAfterRotation.Y + translateY));
        }
        
        /// <summary>
        /// Inner corner at the end angle, where the third line ends.
        /// </summary>
        private global::Windows.Foundation.Point GetSecondLineEndPoint(global::Windows.Foundation.Rect drawingBounds) {
            global::Windows.Foundation.Point pointBeforeRotation = new global::Windows.Foundation.Point(0, this.HoleRadius);
            return PieSlice.GetRotatedTranslatedPoint(pointBeforeRotation, (this.StartAngle + this.AngleRange), drawingBounds);
        }
        
        /// <summary>
        /// Outer corner at the end angle, where the outer arc ends.
        /// </summary>
        private global::Windows.Foundation.Point GetSecondLineStartPoint(global::Windows.Foundation.Rect drawingBounds) {
            global::Windows.Foundation.Point pointBeforeRotation = new global::Windows.Foundation.Point(0, this.Radius);
            return PieSlice.GetRotatedTranslatedPoint(pointBeforeRotation, (this.StartAngle + this.AngleRange), drawingBounds);
        }
        
        /// <summary>
        /// Tether end, TetherLength beyond the outer edge at the middle angle. For example,
        /// StartAngle 30 and Percentage 0.25 give 75 degrees.
        /// </summary>
        public global::Windows.Foundation.Point GetTetherEndPoint(global::Windows.Foundation.Rect drawingBounds) {
            global::Windows.Foundation.Point pointBeforeRotation = new global::Windows.Foundation.Point(0, (this.Radius + global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.TetherLength));
            double angle = (this.StartAngle + (this.AngleRange / 2));
            return PieSlice.GetRotatedTranslatedPoint(pointBeforeRotation, angle, drawingBounds);
        }
        
        /// <summary>
        /// Tether start on the outer edge at the same middle angle as GetTetherEndPoint.
        /// </summary>
        public global::Windows.Foundation.Point GetTetherStartPoint(global::Windows.Foundation.Rect drawingBounds) {
            global::Windows.Foundation.Point pointBeforeRotation = new global::Windows.Foundation.Point(0, this.Radius);
            double angle = (this.StartAngle + (this.AngleRange / 2));
            return PieSlice.GetRotatedTranslatedPoint(pointBeforeRotation, angle, drawingBounds);
        }
        
        /// <summary>
        /// Rebuilds the path and the collision polygon from the current property values before the
        /// base measure; this is the only place either is updated.
        /// </summary>
        protected override global::Windows.Foundation.Size MeasureOverride(global::Windows.Foundation.Size availableSize) {
            this.DrawPieSlice(this.DrawingBounds);
            this.CreateCollisionPolygon(this.DrawingBounds);
            return base.MeasureOverride(availableSize);
        }
        
        /// <summary>
        /// Sizes the template's path to the control's own Width and Height.
        /// </summary>
        protected override void OnApplyTemplate() {
            base.OnApplyTemplate();
            this.Path = (this.GetTemplateChild(global::QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives.PieSlice.PartPath) as global::Windows.UI.Xaml.Shapes.Path);
            this.Path.Width = this.Width;
            this.Path.Height = this.Height;
        }
    }
}
