using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives {
	
	/// <summary>
	///   Represents a <see cref="StackPanel"/> that virtualizes its child elements and whose reported width only grows.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Virtualizing")]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	public class GrowOnlyVirtualizingStackPanel : StackPanel {
		
		private double minWidth;

		/// <summary>
		///   When implemented in a derived class, returns class-specific measurement logic given the specified available size.
		/// </summary>
		/// <param name="constraint">The constraint.</param>
		/// <returns>Size</returns>
		protected override Size MeasureOverride(Size constraint) {
			Size result = base.MeasureOverride(constraint);
			// The width kept is the largest ever measured, so the panel never shrinks, e.g.
			// measures of 500 then 300 both report 500.
			minWidth = Math.Max(minWidth, result.Width);
			// Height still follows the current measure; only width is held.
			return new Size(minWidth, result.Height);
		}
		
	}

}
