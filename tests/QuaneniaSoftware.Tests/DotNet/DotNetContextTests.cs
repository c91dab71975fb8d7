/*
 * Checks that two DotNet contexts made at different offsets but given the same initialization
 * range compare equal and hash alike, so the offset does not take part in equality here.
 */
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.DotNet {

	public class DotNetContextTests {

		[Fact]
		public void ContextsOverTheSameRangeAreEqualWithEqualHashCodes() {
			var document = new CodeDocument();
			document.SetText("Console.WriteLine");
			ITextSnapshot snapshot = document.CurrentSnapshot;
			// The range covers the first seven characters, "Console", and offsets 3 and 5 both
			// fall inside it.
			var range = new TextSnapshotRange(snapshot, 0, 7);

			var first = new DotNetContext(new TextSnapshotOffset(snapshot, 3), DotNetContextKind.SelfAndSiblings) { InitializationSnapshotRange = range };
			var second = new DotNetContext(new TextSnapshotOffset(snapshot, 5), DotNetContextKind.SelfAndSiblings) { InitializationSnapshotRange = range };

			Assert.Equal(first, second);
			Assert.Equal(first.GetHashCode(), second.GetHashCode());
		}
	}
}
