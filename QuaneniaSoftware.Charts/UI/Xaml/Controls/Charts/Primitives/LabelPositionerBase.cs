/*
 * Places data point labels on a Canvas: the public SetLabelPosition computes an X and a Y for one
 * label, writes the result to the label's DesiredPosition and to its Canvas Left and Top, and
 * GetRotationPointForLabel gives the pivot, within the label's measured size, that its rotation
 * uses. Every calculation works on a "primary" axis (X for a horizontal label, Y otherwise) and a
 * "secondary" axis (the other one), using the label's labelInfo origin, angle and measured size.
 * Derived classes supply only ShouldLabelBeMovedUp, which chooses whether the label goes before or
 * after its anchor on the secondary axis; it is asked again by each position method.
 */
using System;
using System.Collections.Generic;
using QuaneniaSoftware.UI.Xaml.Extensions;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {
    internal abstract class LabelPositionerBase : ILabelPositioner {
        /// <summary>
        /// Gap in pixels kept between the anchor point and the nearest side of the label.
        /// </summary>
        internal const double LabelMargin = 10;

        /// <summary>
        /// Called more than once per label during one layout (for X, for Y and for the rotation
        /// point), so the same inputs are expected to give the same answer each time.
        /// </summary>
        protected abstract bool ShouldLabelBeMovedUp(DataPointLabel label, IEnumerable<DataPointLabel> allLabels);

	    /// <summary>
	    /// X and Y are computed separately; which of the two uses the primary or the secondary
	    /// calculation depends on IsHorizontal.
	    /// </summary>
	    private Point GetLabelDesiredPosition(DataPointLabel label, IEnumerable<DataPointLabel> allLabels) {
	        var x = GetLabelXPosition(label, allLabels);
	        var y = GetLabelYPosition(label, allLabels);

	        return new Point(x, y);
	    }

	    /// <summary>
	    /// For a horizontal label X is its primary axis, so the primary calculation is swapped in;
	    /// otherwise X is the secondary axis.
	    /// </summary>
	    private double GetLabelXPosition(DataPointLabel label, IEnumerable<DataPointLabel> allLabels) {
	        var secondaryPosition = GetSecondaryLabelPosition(label, allLabels);
	        if (label.labelInfo.IsHorizontal)
	            secondaryPosition = GetPrimaryLabelPosition(label, allLabels);
	        return secondaryPosition;
	    }

	    private static double GetSecondaryPositionForRightEdgeRotationBelowBaseline(DataPointLabel label, LabelInfo labelInfo) {
	        var secondaryPosition = GetSecondaryPosition(labelInfo.LabelOriginX, labelInfo.LabelOriginY, labelInfo.IsHorizontal);
	        var secondarySize = GetSecondarySize(label, labelInfo.IsHorizontal);
	        var primarySize = GetPrimarySize(labelInfo.IsHorizontal, label);

	        // The label ends up past the anchor by the margin, with its far side shifted by the
	        // difference between its two sizes.
	        return secondaryPosition + LabelMargin + primarySize - secondarySize;
	    }

	    private static double GetSecondaryPositionForCenterRotationBelowBaseline(DataPointLabel label, LabelInfo labelInfo) {
	        var secondaryPosition = GetSecondaryPosition(labelInfo.LabelOriginX, labelInfo.LabelOriginY, labelInfo.IsHorizontal);
	        var secondarySize = GetSecondarySize(label, labelInfo.IsHorizontal);
	        var primarySize = GetPrimarySize(labelInfo.IsHorizontal, label);

	        // Example: origin X 100, width 20, height 40 gives 100 - 10 + 10 + 20 = 120.
	        return secondaryPosition - (secondarySize / 2d) + LabelMargin + (primarySize / 2d);
	    }

	    private static double GetSecondaryPositionForLeftEdgeRotationAboveBaseline(DataPointLabel label, LabelInfo labelInfo) {
	        var secondaryPosition = GetSecondaryPosition(labelInfo.LabelOriginX, labelInfo.LabelOriginY, labelInfo.IsHorizontal);
	        var primarySize = GetPrimarySize(labelInfo.IsHorizontal, label);

	        // Puts the whole primary extent, plus the margin, before the anchor.
	        return secondaryPosition - LabelMargin - primarySize;
	    }

	    private static double GetSecondaryPositionForCenterRotationAboveBaseline(DataPointLabel label, LabelInfo labelInfo) {
	        var secondaryPosition = GetSecondaryPosition(labelInfo.LabelOriginX, labelInfo.LabelOriginY, labelInfo.IsHorizontal);
	        var secondarySize = GetSecondarySize(label, labelInfo.IsHorizontal);
	        var primarySize = GetPrimarySize(labelInfo.IsHorizontal, label);

	        // Example: origin X 100, width 20, height 40 gives 100 - 10 - 10 - 20 = 60.
	        return secondaryPosition - (secondarySize / 2d) - LabelMargin - (primarySize / 2d);
	    }

	    private double GetSecondaryLabelPosition(DataPointLabel label, IEnumerable<DataPointLabel> allLabels) {
	        var labelInfo = label.labelInfo;
	        var secondaryPosition = GetSecondaryPosition(labelInfo.LabelOriginX, labelInfo.LabelOriginY, labelInfo.IsHorizontal);
	        var secondarySize = GetSecondarySize(label, labelInfo.IsHorizontal);
	        var angleInDegrees = labelInfo.Angle.ConvertAngleInDegreesToRangeBetween0And360();
	        var moveLabelUp = ShouldLabelBeMovedUp(label, allLabels);
	        // Default is after the anchor; for a horizontal label at Y 100 this gives 110.
	        var secondaryLabelPosition = secondaryPosition + LabelMargin;

	        if (moveLabelUp)
	            secondaryLabelPosition = secondaryPosition - secondarySize - LabelMargin;

	        // Vertical labels replace the simple result: the two vertically flat cases pick center
	        // placement below or above, and the other two cases are edge-anchored; when none
	        // match, the value from above is kept.
	        if (!labelInfo.IsHorizontal) {
	            if (angleInDegrees.IsAngleInDegreesVerticallyFlat() && moveLabelUp == false) {
	                secondaryLabelPosition = GetSecondaryPositionForCenterRotationBelowBaseline(label, labelInfo);
	            } else if (angleInDegrees.IsAngleInDegreesVerticallyFlat() && moveLabelUp != false) {
	                secondaryLabelPosition = GetSecondaryPositionForCenterRotationAboveBaseline(label, labelInfo);
	            } else if (labelInfo.IsRightEdgeOfLabelClosestToDataPointBelowBaseline()) {
	                secondaryLabelPosition = GetSecondaryPositionForRightEdgeRotationBelowBaseline(label, labelInfo);
	            } else if (labelInfo.IsLeftEdgeOfLabelClosestToDataPointAboveBaseline()) {
	                secondaryLabelPosition = GetSecondaryPositionForLeftEdgeRotationAboveBaseline(label, labelInfo);
	            }
	        }

	        return secondaryLabelPosition;
	    }

	    /// <summary>
	    /// Mirror of GetLabelXPosition: Y is the secondary axis for a horizontal label and the
	    /// primary axis otherwise.
	    /// </summary>
	    private double GetLabelYPosition(DataPointLabel label, IEnumerable<DataPointLabel> allLabels) {
	        var primaryPosition = GetPrimaryLabelPosition(label, allLabels);
	        if (label.labelInfo.IsHorizontal)
	            primaryPosition = GetSecondaryLabelPosition(label, allLabels);

	        return primaryPosition;
	    }

	    private double GetPrimaryLabelPosition(DataPointLabel label, IEnumerable<DataPointLabel> allLabels) {
	        var angleInDegrees = label.labelInfo.Angle.ConvertAngleInDegreesToRangeBetween0And360();
	        var primaryLabelPosition = GetPrimaryLabelPositionCentered(label);
	        var moveLabelUp = ShouldLabelBeMovedUp(label, allLabels);

	        // Only a horizontal label with a tilted angle is edge-aligned; vertical labels and
	        // flat angles stay centered on the anchor.
	        if (label.labelInfo.IsHorizontal && !angleInDegrees.IsAngleInDegreesHorizontallyFlat()) {
	            if (label.labelInfo.IsRightEdgeOfLabelClosestToDataPoint(moveLabelUp)) {
	                primaryLabelPosition = GetPrimaryPositionForRightEdgeRotation(label);
	            } else {
	                primaryLabelPosition = GetPrimaryPositionForLeftEdgeRotation(label);
	            }
	        }

	        return primaryLabelPosition;
	    }

	    private static double GetPrimaryPositionForLeftEdgeRotation(DataPointLabel label) {
	        var labelInfo = label.labelInfo;
	        var primaryPosition = GetPrimaryPosition(labelInfo.LabelOriginX, labelInfo.LabelOriginY, labelInfo.IsHorizontal);
	        var secondarySize = GetSecondarySize(label, labelInfo.IsHorizontal);

	        // Matches the left-edge pivot: with origin X 100, width 60 and height 20 the label
	        // starts at 90, so a pivot 10 pixels in lands on 100.
	        return primaryPosition - (secondarySize / 2d);
	    }

	    private static double GetPrimaryPositionForRightEdgeRotation(DataPointLabel label) {
	        var labelInfo = label.labelInfo;
	        var primaryPosition = GetPrimaryPosition(labelInfo.LabelOriginX, labelInfo.LabelOriginY, labelInfo.IsHorizontal);
	        var primarySize = GetPrimarySize(labelInfo.IsHorizontal, label);
	        var secondarySize = GetSecondarySize(label, labelInfo.IsHorizontal);

	        // Matches the right-edge pivot: with origin X 100, width 60 and height 20 the label
	        // starts at 50, so the pivot at 60 - 10 = 50 lands on 100.
	        return primaryPosition - primarySize + (secondarySize / 2d);
	    }

	    private static double GetPrimaryLabelPositionCentered(DataPointLabel label) {
	        var labelInfo = label.labelInfo;
	        var primaryPosition = GetPrimaryPosition(labelInfo.LabelOriginX, labelInfo.LabelOriginY, labelInfo.IsHorizontal);
	        var primarySize = GetPrimarySize(labelInfo.IsHorizontal, label);

	        // Centers the label on the anchor: origin 50 and width 40 give 30.
	        return primaryPosition - (primarySize / 2d);
	    }

	    private static double GetPrimaryPosition(double xPosition, double yPosition, bool isHorizontal) {
	        var primaryPosition = xPosition;
	        if (!isHorizontal)
	            primaryPosition = yPosition;

	        return primaryPosition;
	    }

	    /// <summary>
	    /// Measures across the text direction: height for a horizontal label, width for a vertical
	    /// one.
	    /// </summary>
	    private static double GetSecondarySize(DataPointLabel label, bool isHorizontal) {
	        var size = label.GetMeasuredSize();
	        var secondarySize = size.Height;
	        if (!isHorizontal)
	            secondarySize = size.Width;

	        return secondarySize;
	    }

	    /// <summary>
	    /// Measures along the text direction: width for a horizontal label, height for a vertical
	    /// one.
	    /// </summary>
	    private static double GetPrimarySize(bool isHorizontal, DataPointLabel label) {
	        var size = label.GetMeasuredSize();
	        var primarySize = size.Width;
	        if (!isHorizontal)
	            primarySize = size.Height;

	        return primarySize;
	    }

	    private static double GetSecondaryPosition(double xPosition, double yPosition, bool isHorizontal) {
	        var secondaryPosition = yPosition;
	        if (!isHorizontal)
	            secondaryPosition = xPosition;

	        return secondaryPosition;
	    }

	    private static double GetRotationXPointForCenterOfLabel(DataPointLabel label) {
	        return label.GetMeasuredSize().Width / 2d;
	    }

	    /// <summary>
	    /// A half-height inset from the left edge, so the pivot sits on the label's vertical center
	    /// line near that edge.
	    /// </summary>
	    private static double GetRotationXPointForLeftEdgeOfLabel(DataPointLabel label) {
	        return label.GetMeasuredSize().Height / 2;
	    }

	    /// <summary>
	    /// The same half-height inset measured from the right edge: width 60 and height 20 give 50.
	    /// </summary>
	    private static double GetRotationXPointForRightEdgeOfLabel(DataPointLabel label) {
	        var size = label.GetMeasuredSize();
	        return size.Width - (size.Height / 2d);
	    }

	    private static double GetRotationYPointForCenterOfLabel(DataPointLabel label) {
	        return label.GetMeasuredSize().Height / 2;
	    }

	    /// <summary>
	    /// Flatness is tested against the axis the label runs along, horizontal or vertical.
	    /// </summary>
	    private static bool IsAngleNotFlat(double angle, bool isHorizontal) {
	        var isAngleNotFlat = !angle.IsAngleInDegreesVerticallyFlat();
	        if (isHorizontal)
	            isAngleNotFlat = !angle.IsAngleInDegreesHorizontallyFlat();

	        return isAngleNotFlat;
	    }

	    /// <summary>
	    /// DesiredPosition keeps the exact value while the Canvas gets whole pixels; Math.Round
	    /// uses round-half-to-even, so 2.5 becomes 2.
	    /// </summary>
	    private static void SetLabelPosition(DataPointLabel label, Point labelPosition) {
	        label.DesiredPosition = labelPosition;
	        Canvas.SetLeft(label, Math.Round(labelPosition.X));
	        Canvas.SetTop(label, Math.Round(labelPosition.Y));
	    }

	    /// <summary>
	    /// The pivot starts at the label's center and moves toward the edge nearest the data point
	    /// only when the angle is not flat, the same choice the primary position methods make.
	    /// </summary>
	    public Point GetRotationPointForLabel(DataPointLabel label, IEnumerable<DataPointLabel> allLabels) {
	        if (label == null)
	            throw new ArgumentNullException("label");

	        var arg = label.labelInfo;
	        var angleInDegrees = arg.Angle.ConvertAngleInDegreesToRangeBetween0And360();
	        var xRotationPoint = GetRotationXPointForCenterOfLabel(label);
	        var yRotationPoint = GetRotationYPointForCenterOfLabel(label);
	        var moveLabelUp = ShouldLabelBeMovedUp(label, allLabels);

	        if (IsAngleNotFlat(angleInDegrees, arg.IsHorizontal)) {
	            if (arg.IsRightEdgeOfLabelClosestToDataPoint(moveLabelUp)) {
	                xRotationPoint = GetRotationXPointForRightEdgeOfLabel(label);
	            } else {
	                xRotationPoint = GetRotationXPointForLeftEdgeOfLabel(label);
	            }
	        }

	        return new Point(xRotationPoint, yRotationPoint);
	    }

	    public void SetLabelPosition(DataPointLabel label, IEnumerable<DataPointLabel> allLabels) {
	        var labelPosition = GetLabelDesiredPosition(label, allLabels);
	        SetLabelPosition(label, labelPosition);
	    }
	}
}
