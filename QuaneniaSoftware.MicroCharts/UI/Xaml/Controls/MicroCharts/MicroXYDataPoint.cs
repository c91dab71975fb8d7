using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives;
using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts
{
    /// <summary>
    /// Represents a data point in a <see cref="MicroXYSeries"/>.
    /// </summary>
    public class MicroXYDataPoint : MicroDataPointBase
    {
        #region Properties

        /// <summary>
        /// Gets the associated parent data point that is part of a stack.
        /// </summary>
        public MicroXYDataPoint StackedDataPoint { get; internal set; }

        /// <summary>
        /// Gets the X value if available.
        /// </summary>
        public Object XValue { get; internal set; }

        /// <summary>
        /// Gets the X value resolved from <see cref="XValue"/>.
        /// </summary>
        public Object XValueResolved { get; internal set; }

        /// <summary>
        /// Gets the Y value.
        /// </summary>
        public Object YValue { get; internal set; }

        /// <summary>
        /// Gets the Y value resolved from <see cref="YValue"/>.
        /// </summary>
        public Object YValueResolved { get; internal set; }

        #endregion
    }
}
