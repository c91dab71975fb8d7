/*
 * Checks that the inline HTML fragment exporter styles each classified range with the style looked
 * up for its classification type. It also checks that the style registry matches classification
 * types by key rather than by instance. The exporter gets its tags from a test classifier placed
 * in the document's properties. It receives classification tags over fixed ranges, writes untagged
 * text without a span, and escapes markup characters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Exporters.Implementation;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Tagging.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.SyntaxEditor.Exporters {

	/// <summary>
	/// The exporters take each classification type's style from the registry. Brushes (and so colours) cannot be
	/// created off Windows, so these styles carry only bold and italic; the RTF exporter always writes a colour table
	/// (Windows.UI.Colors), which keeps it off Linux.
	/// </summary>
	public class HtmlTextExporterTests {

		/// <summary>
		/// A classifier stored where the exporters look for the document's token tagger.
		/// </summary>
		private class Classifier : ITagger<ITokenTag>, ITagger<IClassificationTag> {
			/// <summary>
			/// Ranges and tags are kept in the order added; nothing checks that the ranges fit the
			/// snapshot.
			/// </summary>
			private readonly List<KeyValuePair<TextRange, IClassificationTag>> tags = new List<KeyValuePair<TextRange, IClassificationTag>>();

			public void Add(int start, int end, IClassificationTag tag) {
				this.tags.Add(new KeyValuePair<TextRange, IClassificationTag>(new TextRange(start, end), tag));
			}

			/// <summary>
			/// Ignores which ranges were asked for and returns every stored tag, bound to the
			/// snapshot of the first requested range, so the collection must hold at least one
			/// range.
			/// </summary>
			public IEnumerable<TagSnapshotRange<IClassificationTag>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter) {
				var snapshot = snapshotRanges[0].Snapshot;
				return this.tags.Select(t => new TagSnapshotRange<IClassificationTag>(new TextSnapshotRange(snapshot, t.Key), t.Value)).ToList();
			}

			/// <summary>
			/// Supplies no token tags, so the styling in the output comes only from the
			/// classification tags.
			/// </summary>
			IEnumerable<TagSnapshotRange<ITokenTag>> ITagger<ITokenTag>.GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter) {
				return Enumerable.Empty<TagSnapshotRange<ITokenTag>>();
			}

			/// <summary>
			/// The tags never change, so handlers are neither stored nor raised.
			/// </summary>
			public event EventHandler<TagsChangedEventArgs> TagsChanged { add {} remove {} }
		}

		[Fact]
		public void ExportWritesTheRegistrysStyleOfEachClassification() {
			var registry = new HighlightingStyleRegistry();
			var keyword = new ClassificationType("Keyword");
			var comment = new ClassificationType("Comment");
			// Judging by the expected HTML, the third argument turns on bold and the fourth turns
			// on italic.
			registry.Register(keyword, new HighlightingStyle(null, null, true, null, HighlightingStyleLineStyle.Default));
			registry.Register(comment, new HighlightingStyle(null, null, null, true, HighlightingStyleLineStyle.Default));
			// A tag with a registry of its own takes the style from it
			var ownRegistry = new HighlightingStyleRegistry();
			ownRegistry.Register(keyword, new HighlightingStyle(null, null, null, true, HighlightingStyleLineStyle.Default));

			var document = new EditorDocument();
			document.SetText("if x < y // c");
			var classifier = new Classifier();
			// In "if x < y // c", offsets [0,2) are "if", [5,6) is "<" and [9,13) is "// c"; the
			// text between them is untagged and is exported without a span.
			classifier.Add(0, 2, new ClassificationTag(keyword));
			classifier.Add(5, 6, new StyleRegistryClassificationTag(keyword, ownRegistry));
			classifier.Add(9, 13, new ClassificationTag(comment));
			document.Properties[typeof(ITagger<ITokenTag>)] = classifier;

			var exporter = new HtmlInlineFragmentTextExporter() { HighlightingStyleRegistry = registry };
			// Exports the whole snapshot as a single range.
			string html = exporter.Export(document.CurrentSnapshot, new[] { document.CurrentSnapshot.SnapshotRange.TextRange });

			// The "<" comes out italic from its own registry, although the shared registry would
			// make a keyword bold, and it is escaped as &lt;.
			Assert.Equal("<span style=\"font-weight: bold; \">if</span> x <span style=\"font-style: italic; \">&lt;</span> y <span style=\"font-style: italic; \">// c</span>", html);
		}

		[Fact]
		public void RegistryReplacesATypeRegisteredUnderTheSameKey() {
			var registry = new HighlightingStyleRegistry();
			var first = new ClassificationType("Keyword");
			var second = new ClassificationType("Keyword");
			var style = new HighlightingStyle(null, null, true, null, HighlightingStyleLineStyle.Default);
			// Both types share the key "Keyword", so registering the second replaces the first
			// under that key.
			registry.Register(first, new HighlightingStyle());
			registry.Register(second, style);

			Assert.Same(second, registry.GetClassificationType("Keyword"));
			// The indexer also matches by key, so the first instance finds the style registered
			// with the second.
			Assert.Same(style, registry[first]);
			Assert.Null(registry.GetClassificationType("Comment"));
		}

	}

}
