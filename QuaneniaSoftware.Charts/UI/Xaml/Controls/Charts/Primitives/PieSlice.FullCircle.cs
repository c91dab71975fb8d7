namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {
    using QuaneniaSoftware.UI.Xaml.Extensions;

    public partial class PieSlice {

        /// <summary>
        /// Gets whether the slice spans the whole circle, where an arc would start and end at the
        /// same point and draw nothing.
        /// </summary>
        /// <returns><c>true</c> if <see cref="Percentage"/> is 1 or more; otherwise <c>false</c>.</returns>
        internal bool IsFullCircle() {
            return (this.Percentage >= 1D) || this.Percentage.IsEffectivelyEqual(1D);
        }
    }
}
