using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using Windows.UI.Xaml;
using Xunit;

namespace QuaneniaSoftware.Tests.SyntaxEditor {

	public class TextBoundsTests {

		/// <summary>
		/// Bounds that start within a pixel of where others end (a rounding gap between glyph runs) widen the first;
		/// a wider gap or another flow direction leaves them apart.
		/// </summary>
		[Theory]
		[InlineData(10.5, FlowDirection.LeftToRight, true, 15.5)]
		[InlineData(12, FlowDirection.LeftToRight, false, 10)]
		[InlineData(10, FlowDirection.RightToLeft, false, 10)]
		public void MergeWidthIfClose(double nextLeft, FlowDirection nextFlowDirection, bool merges, double width) {
			var bounds = new TextBounds(0, 0, 10, 12, FlowDirection.LeftToRight);

			Assert.Equal(merges, bounds.MergeWidthIfClose(new TextBounds(nextLeft, 0, 5, 12, nextFlowDirection)));
			Assert.Equal(width, bounds.Width);
		}

	}

}
