using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Tagging;
using Xunit;

namespace QuaneniaSoftware.Tests.Tagging {

	/// <summary>
	/// The collection tagger, the base of the parse error, search result, delimiter and indicator taggers.
	/// </summary>
	public class CollectionTaggerTests {

		private class TestTagger : CollectionTagger<IClassificationTag> {
			public TestTagger(ICodeDocument document) : base("Test", null, document) {}
		}

		private static CodeDocument CreateDocument(string text) {
			CodeDocument document = new CodeDocument();
			document.SetText(text);
			return document;
		}

		private static string[] GetTagTexts(TestTagger tagger, ITextSnapshot snapshot) {
			return tagger.GetTags(new NormalizedTextSnapshotRangeCollection(snapshot.SnapshotRange), null).Select(t => t.SnapshotRange.Text).ToArray();
		}

		/// <summary>
		/// A tag added on one snapshot keeps covering its text after text is inserted before it and inside the text.
		/// </summary>
		[Fact]
		public void TagsFollowATextChange() {
			CodeDocument document = CreateDocument("one two three");
			TestTagger tagger = new TestTagger(document);
			tagger.Add(new TextSnapshotRange(document.CurrentSnapshot, 4, 7), new ClassificationTag());

			document.InsertText(TextChangeTypes.Typing, 0, "zero ", null);
			Assert.Equal(new[] { "two" }, GetTagTexts(tagger, document.CurrentSnapshot));

			document.DeleteText(TextChangeTypes.Delete, 0, 5, null);
			Assert.Equal(new[] { "two" }, GetTagTexts(tagger, document.CurrentSnapshot));
		}

		/// <summary>
		/// Only tags that intersect the asked ranges are returned, in order of their start; a zero-length range asks for
		/// the tags around it.
		/// </summary>
		[Fact]
		public void GetTagsReturnsTheIntersectingTagsInOrder() {
			CodeDocument document = CreateDocument("one two three");
			ITextSnapshot snapshot = document.CurrentSnapshot;
			TestTagger tagger = new TestTagger(document);
			tagger.Add(new TextSnapshotRange(snapshot, 8, 13), new ClassificationTag());
			tagger.Add(new TextSnapshotRange(snapshot, 0, 3), new ClassificationTag());

			Assert.Equal(new[] { "one", "three" }, GetTagTexts(tagger, snapshot));
			Assert.Equal(new[] { "three" }, tagger.GetTags(new NormalizedTextSnapshotRangeCollection(new TextSnapshotRange(snapshot, 9)), null).Select(t => t.SnapshotRange.Text).ToArray());
			Assert.Empty(tagger.GetTags(new NormalizedTextSnapshotRangeCollection(new TextSnapshotRange(snapshot, 3, 8)), null));
		}

		/// <summary>
		/// The changes made in a batch raise one TagsChanged event that spans them all.
		/// </summary>
		[Fact]
		public void BatchRaisesOneTagsChangedEvent() {
			CodeDocument document = CreateDocument("one two three");
			ITextSnapshot snapshot = document.CurrentSnapshot;
			TestTagger tagger = new TestTagger(document);
			List<TextRange> changes = new List<TextRange>();
			tagger.TagsChanged += (sender, e) => changes.Add(e.SnapshotRange.TextRange);

			using (tagger.CreateBatch()) {
				tagger.Add(new TextSnapshotRange(snapshot, 0, 3), new ClassificationTag());
				tagger.Add(new TextSnapshotRange(snapshot, 8, 13), new ClassificationTag());
			}
			tagger.Clear();

			Assert.Equal(new[] { new TextRange(0, 13), new TextRange(0, 13) }, changes);
			Assert.Equal(0, tagger.Count);
		}

		/// <summary>
		/// Toggling a line adds a tag when the line has none and removes the line's tags when it has some.
		/// </summary>
		[Fact]
		public void ToggleAddsAndRemovesTheTagOfALine() {
			CodeDocument document = CreateDocument("one\ntwo\nthree");
			ITextSnapshotLine line = document.CurrentSnapshot.Lines[1];
			TestTagger tagger = new TestTagger(document);

			TagVersionRange<IClassificationTag> added = tagger.Toggle(line, new ClassificationTag());
			Assert.Equal("two", added.VersionRange.Translate(document.CurrentSnapshot).Text);
			Assert.Same(added, tagger[added.Tag]);

			Assert.Null(tagger.Toggle(line, new ClassificationTag()));
			Assert.Equal(0, tagger.Count);
		}

		/// <summary>
		/// FindNext returns the nearest tag after (or before) an offset, and wraps around only when the options allow it.
		/// </summary>
		[Theory]
		[InlineData(5, false, false, "three")]
		[InlineData(5, true, false, "one")]
		[InlineData(9, false, false, null)]
		[InlineData(9, false, true, "one")]
		public void FindNextFindsTheNearestTag(int offset, bool searchUp, bool canWrap, string expected) {
			CodeDocument document = CreateDocument("one two three");
			ITextSnapshot snapshot = document.CurrentSnapshot;
			TestTagger tagger = new TestTagger(document);
			tagger.Add(new TextSnapshotRange(snapshot, 0, 3), new ClassificationTag());
			tagger.Add(new TextSnapshotRange(snapshot, 8, 13), new ClassificationTag());

			TagVersionRange<IClassificationTag> found = tagger.FindNext(new TextSnapshotOffset(snapshot, offset), new SearchOptions() { SearchUp = searchUp, CanWrap = canWrap });
			Assert.Equal(expected, (found != null ? found.VersionRange.Translate(snapshot).Text : null));
		}

		private class SearchOptions : ITagSearchOptions<IClassificationTag> {
			public bool CanWrap { get; set; }
			public System.Func<IClassificationTag, bool> Filter { get; set; }
			public bool SearchUp { get; set; }
		}
	}
}
