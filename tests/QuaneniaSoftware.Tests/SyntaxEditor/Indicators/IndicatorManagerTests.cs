using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Tagging.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Indicators;
using Xunit;

namespace QuaneniaSoftware.Tests.SyntaxEditor.Indicators {

	public class IndicatorManagerTests {

		/// <summary>
		/// A breakpoint toggled on a line through the document's indicator manager (one per document) is a tag of the
		/// breakpoint tagger that the editor's indicator margin takes for the document.
		/// </summary>
		[Fact]
		public void BreakpointToggledThroughTheDocumentReachesTheMarginsTagger() {
			var document = new EditorDocument();
			document.SetText("a\nb\nc\nd");
			IIndicatorManager manager = document.IndicatorManager;
			ITagger<IIndicatorTag> marginTagger = new CodeDocumentTaggerProvider<BreakpointIndicatorTagger>(typeof(BreakpointIndicatorTagger)).GetTagger<IIndicatorTag>(document);

			var tag = new BreakpointIndicatorTag();
			manager.Breakpoints.Toggle(document.CurrentSnapshot.Lines[2].SnapshotRange, tag);

			Assert.Same(manager, document.IndicatorManager);
			TagSnapshotRange<IIndicatorTag> shown = marginTagger.GetTags(new NormalizedTextSnapshotRangeCollection(document.CurrentSnapshot.SnapshotRange), null).Single();
			Assert.Same(tag, shown.Tag);
			Assert.Equal("c", shown.SnapshotRange.Text);
		}

	}

}
