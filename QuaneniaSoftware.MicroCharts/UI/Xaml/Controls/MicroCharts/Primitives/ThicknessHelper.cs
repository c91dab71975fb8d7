using System;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {

	internal static class ThicknessHelper {

		private static Thickness ZeroThickness = new Thickness(0);

		/// <summary>
		/// Returns the thickness having the maximum values from those of the specified <see cref="Thickness"/> objects.
		/// </summary>
		/// <param name="left">The left thickness.</param>
		/// <param name="right">The right thickness.</param>
		public static Thickness Max(Thickness? left, Thickness? right) {
			// A null argument counts as absent, not as zero. For example, Max(null, (2,-1,0,0))
			// returns (2,-1,0,0) unchanged.
			if ((left == null) && (right == null)) return ThicknessHelper.ZeroThickness;
			if (left == null) return right.Value;
			if (right == null) return left.Value;

			var l = left.Value;
			var r = right.Value;
			// Each side is taken separately: (1,4,0,0) and (3,2,0,0) give (3,4,0,0).
			return new Thickness(Math.Max(l.Left, r.Left), Math.Max(l.Top, r.Top), Math.Max(l.Right, r.Right), Math.Max(l.Bottom, r.Bottom));
		}
	}
}
