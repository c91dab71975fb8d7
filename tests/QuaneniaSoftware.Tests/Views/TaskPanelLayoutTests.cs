using QuaneniaSoftware.UI.Xaml.Controls.Views.Primitives;
using Xunit;

namespace QuaneniaSoftware.Tests.Views {

	/// <summary>
	/// The stacking and drop-index arithmetic of the task board panels, which runs without XAML objects.
	/// </summary>
	public class TaskPanelLayoutTests {

		/// <summary>
		/// Cards of 50, 30 and 40 with a spacing of 10 stand at 0, 60 and 100 (centres 25, 75 and 120) and take 140 in all.
		/// </summary>
		[Fact]
		public void CardsStackWithSpacingBetweenThem() {
			var extents = new double[] { 50, 30, 40 };

			Assert.Equal(new double[] { 0, 60, 100 }, TaskPanelLayout.GetOffsets(extents, 10));
			Assert.Equal(140, TaskPanelLayout.GetTotalExtent(extents, 10));
		}

		/// <summary>
		/// A dragged card drops before the first card whose centre (25, 75, 120) lies beyond its near edge, or at the end
		/// past the last one; a column without cards takes it at 0. A card held at the column's top (its near edge is kept
		/// from 0) drops at 0 even beside cards of its own height.
		/// </summary>
		[Theory]
		[InlineData(new double[] { 50, 30, 40 }, -5, 0)]
		[InlineData(new double[] { 50, 30, 40 }, 24, 0)]
		[InlineData(new double[] { 50, 30, 40 }, 25, 1)]
		[InlineData(new double[] { 50, 30, 40 }, 75, 2)]
		[InlineData(new double[] { 50, 30, 40 }, 200, 3)]
		[InlineData(new double[] { 20, 20, 20 }, 0, 0)]
		[InlineData(new double[0], 30, 0)]
		public void DraggedCardDropsBeforeTheFirstCardWhoseCentreIsBeyondItsNearEdge(double[] extents, double dragOffset, int expectedIndex) {
			Assert.Equal(expectedIndex, TaskPanelLayout.GetDropIndex(extents, 10, dragOffset));
		}

	}

}
