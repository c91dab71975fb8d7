using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Tagging;
using Xunit;

namespace QuaneniaSoftware.Tests.Tagging {

	/// <summary>
	/// The normalized range collection that taggers are asked with, and whose inverse gives the visible parts around
	/// collapsed regions.
	/// </summary>
	public class NormalizedTextSnapshotRangeCollectionTests {

		/// <summary>
		/// Ranges are sorted and overlapping or touching ranges merged; the inverse within a range is what they leave uncovered.
		/// </summary>
		[Fact]
		public void RangesAreMergedAndInverted() {
			CodeDocument document = new CodeDocument();
			document.SetText("0123456789abcdef");
			ITextSnapshot snapshot = document.CurrentSnapshot;

			NormalizedTextSnapshotRangeCollection ranges = new NormalizedTextSnapshotRangeCollection(new[] {
				new TextSnapshotRange(snapshot, 10, 12), new TextSnapshotRange(snapshot, 2, 5), new TextSnapshotRange(snapshot, 4, 6), new TextSnapshotRange(snapshot, 6, 7) });
			NormalizedTextSnapshotRangeCollection inverse = ranges.GetInverse(new TextSnapshotRange(snapshot, 0, 11));

			Assert.Equal(new[] { "2-7", "10-12" }, ranges.Select(r => r.StartOffset + "-" + r.EndOffset).ToArray());
			Assert.Equal(new[] { "0-2", "7-10" }, inverse.Select(r => r.StartOffset + "-" + r.EndOffset).ToArray());
		}
	}
}
