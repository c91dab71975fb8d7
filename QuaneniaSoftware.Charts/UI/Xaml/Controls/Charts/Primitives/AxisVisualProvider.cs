/*
 * Builds an XAxisVisual or YAxisVisual for a given plotter; both methods are virtual, so a
 * subclass can return other AxisVisual types.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives
{
    internal class AxisVisualProvider
    {
        public virtual AxisVisual GetXAxisVisual(IXYAxisPlotter axisPlotter)
        {
            return new XAxisVisual(axisPlotter);
        }

        public virtual AxisVisual GetYAxisVisual(IXYAxisPlotter axisPlotter)
        {
            return new YAxisVisual(axisPlotter);
        }
    }
}
