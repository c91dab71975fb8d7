/*
 * Moves a data point label up only when its label info marks it above the baseline; the other
 * labels are not consulted.
 */
using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives
{
    class BaselineLabelPositioner : LabelPositionerBase
    {
        protected override bool ShouldLabelBeMovedUp(DataPointLabel label, IEnumerable<DataPointLabel> allLabels)
        {
            return label.labelInfo.IsAboveBaseline;
        }
    }
}
