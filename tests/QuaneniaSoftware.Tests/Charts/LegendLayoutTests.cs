using QuaneniaSoftware.UI.Xaml.Controls.Charts;
using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;
using Windows.Foundation;
using Windows.UI.Xaml;
using Xunit;

namespace QuaneniaSoftware.Tests.Charts {

	/// <summary>
	/// Where an XY chart's legend goes and the room it takes from the plot.
	/// </summary>
	public class LegendLayoutTests {

		/// <summary>
		/// Only outside positions take room; a legend beside the plot takes none above or below it.
		/// </summary>
		[Theory]
		[InlineData(LegendHorizontalPosition.RightOutside, LegendVerticalPosition.TopOutside, 0, 0, 80, 0)]
		[InlineData(LegendHorizontalPosition.CenterInside, LegendVerticalPosition.BottomOutside, 0, 0, 0, 30)]
		[InlineData(LegendHorizontalPosition.LeftInside, LegendVerticalPosition.TopInside, 0, 0, 0, 0)]
		public void LegendReserve(LegendHorizontalPosition horizontal, LegendVerticalPosition vertical, double left, double top, double right, double bottom) {
			var reserve = ChartPanel.GetLegendReserve(new Size(80, 30), horizontal, vertical);

			Assert.Equal(new Thickness(left, top, right, bottom), reserve);
		}

		/// <summary>
		/// Outside legends sit at the chart's edge, inside ones at the plot's edge.
		/// </summary>
		[Fact]
		public void LegendBounds() {
			var bounds = new Rect(0, 0, 400, 300);
			var plotBounds = new Rect(40, 10, 280, 260);

			var outside = ChartPanel.GetLegendBounds(new Size(80, 30), bounds, plotBounds, LegendHorizontalPosition.RightOutside, LegendVerticalPosition.CenterInside);
			var inside = ChartPanel.GetLegendBounds(new Size(80, 30), bounds, plotBounds, LegendHorizontalPosition.LeftInside, LegendVerticalPosition.BottomInside);

			Assert.Equal(new Rect(320, 125, 80, 30), outside);
			Assert.Equal(new Rect(40, 240, 80, 30), inside);
		}
	}
}
