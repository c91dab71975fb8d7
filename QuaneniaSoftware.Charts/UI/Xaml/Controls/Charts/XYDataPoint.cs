/*
 * Holds one chart point's untyped X and Y values, each beside a separately stored resolved value,
 * plus an original value and a link to another point. Internal setters let only this assembly fill
 * them.
 */
using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts
{
    public class XYDataPoint : DataPointBase
    {
        public object OriginalValue
        {
            get;
            internal set;
        }

        public XYDataPoint StackedDataPoint
        {
            get;
            internal set;
        }

        public object XValue
        {
            get;
            internal set;
        }

        /// <summary>
        /// Stored independently of XValue; nothing here keeps the two in step.
        /// </summary>
        public object XValueResolved
        {
            get;
            internal set;
        }

        public object YValue
        {
            get;
            internal set;
        }

        public object YValueResolved
        {
            get;
            internal set;
        }
    }
}
