/*
 * Drives the outlining manager of an editor document through a language whose outliner reports
 * fixed ranges. The tests check how those ranges become a node tree, which nodes start or become
 * collapsed, how nodes follow later edits, and how manual outlining replaces the automatic tree.
 * Most tests start from CreateDocument, and CollapsedRanges reads the result back from the same
 * manager.
 */
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining.Implementation;
using Xunit;

namespace QuaneniaSoftware.Tests.SyntaxEditor.Outlining {

	public class OutliningManagerTests {

		/// <summary>
		/// A plain node: it neither starts collapsed nor counts as an implementation.
		/// </summary>
		private static readonly OutliningNodeDefinition ClassDefinition = new OutliningNodeDefinition("Class");
		/// <summary>
		/// Marked as an implementation, so CollapseToDefinitions collapses it.
		/// </summary>
		private static readonly OutliningNodeDefinition MethodDefinition = new OutliningNodeDefinition("Method") { IsImplementation = true };
		/// <summary>
		/// Collapsed as soon as the automatic tree is built.
		/// </summary>
		private static readonly OutliningNodeDefinition RegionDefinition = new OutliningNodeDefinition("Region") { IsDefaultCollapsed = true };

		/// <summary>
		/// An outliner whose source holds fixed ranges, updated only when parse data changes (so text changes move the
		/// nodes through the tree).
		/// </summary>
		private class TestOutliner : IOutliner {
			/// <summary>
			/// Fixed ranges, shared by every source this outliner creates.
			/// </summary>
			private readonly List<KeyValuePair<TextRange, IOutliningNodeDefinition>> nodes;

			public TestOutliner(params KeyValuePair<TextRange, IOutliningNodeDefinition>[] nodes) {
				this.nodes = nodes.ToList();
			}

			/// <summary>
			/// Each call builds a new source bound to the given snapshot, from the same ranges.
			/// </summary>
			public IOutliningSource GetOutliningSource(ITextSnapshot snapshot) {
				return new TestSource(snapshot, this.nodes);
			}

			public AutomaticOutliningUpdateTrigger UpdateTrigger {
				get { return AutomaticOutliningUpdateTrigger.ParseDataChanged; }
			}
		}

		private class TestSource : RangeOutliningSourceBase {
			/// <summary>
			/// The base class turns the added ranges into nodes; the order of addition does not
			/// matter, as the out-of-order ranges in CreateDocument show.
			/// </summary>
			public TestSource(ITextSnapshot snapshot, IEnumerable<KeyValuePair<TextRange, IOutliningNodeDefinition>> nodes) : base(snapshot) {
				foreach (var node in nodes) {
					// An end of -1 marks a node that is never closed
					if (node.Key.EndOffset < 0)
						this.AddOpenNode(node.Key.StartOffset, node.Value);
					else
						this.AddNode(node.Key, node.Value);
				}
			}
		}

		private static KeyValuePair<TextRange, IOutliningNodeDefinition> Node(int start, int end, IOutliningNodeDefinition definition) {
			return new KeyValuePair<TextRange, IOutliningNodeDefinition>(new TextRange(start, end), definition);
		}

		/// <summary>
		/// A document of 20 characters with a class node [2,18) holding a method [5,10) and a region [11,15).
		/// </summary>
		private static EditorDocument CreateDocument() {
			var language = new SyntaxLanguage("Test");
			// Given out of order: the source sorts them into a tree
			language.RegisterService<IOutliner>(new TestOutliner(Node(11, 15, RegionDefinition), Node(2, 18, ClassDefinition), Node(5, 10, MethodDefinition)));
			var document = new EditorDocument();
			// Twenty characters, so every range used below, up to offset 20, lies inside the text.
			document.SetText("0123456789abcdefghij");
			document.Language = language;
			return document;
		}

		private static TextRange[] CollapsedRanges(IEditorDocument document) {
			// The outlining manager also serves as the collapsed region manager; the cast throws
			// if it does not.
			var manager = (ICollapsedRegionManager)document.OutliningManager;
			return manager.GetCollapsedRanges(document.CurrentSnapshot.SnapshotRange).Select(r => r.TextRange).ToArray();
		}

		[Fact]
		public void AutomaticOutliningBuildsTheTreeFromTheLanguagesOutliner() {
			var document = CreateDocument();
			var root = document.OutliningManager.RootNode;

			Assert.Equal(OutliningMode.Automatic, document.OutliningManager.ActiveMode);
			Assert.Equal(1, root.Count);
			Assert.Equal(new TextRange(2, 18), root[0].SnapshotRange.TextRange);
			Assert.Equal(new[] { new TextRange(5, 10), new TextRange(11, 15) }, root[0].Select(n => n.SnapshotRange.TextRange).ToArray());
			// FindNodeRecursive descends to the deepest node holding offset 12, which is the
			// region rather than the class.
			Assert.Equal("Region", root.FindNodeRecursive(12).Definition.Key);
			// Only the region starts collapsed, as its definition asks
			Assert.Equal(new[] { new TextRange(11, 15) }, CollapsedRanges(document));
		}

		[Fact]
		public void StraddlingNodesAreDroppedAndOpenNodesRunToTheDocumentEnd() {
			var language = new SyntaxLanguage("Test");
			// The method starts inside the class but ends past it at 14, so it straddles and is
			// dropped; the region has no end and runs to offset 20.
			language.RegisterService<IOutliner>(new TestOutliner(Node(2, 10, ClassDefinition), Node(5, 14, MethodDefinition), Node(12, -1, RegionDefinition)));
			var document = new EditorDocument();
			document.SetText("0123456789abcdefghij");
			document.Language = language;

			var root = document.OutliningManager.RootNode;
			Assert.Equal(new[] { new TextRange(2, 10), new TextRange(12, 20) }, root.Select(n => n.SnapshotRange.TextRange).ToArray());
			Assert.Equal(0, root[0].Count);
			Assert.True(root[1].IsOpen);
		}

		[Fact]
		public void ToggleFoldsAndUnfoldsTheNodeAtTheOffset() {
			var document = CreateDocument();
			var manager = document.OutliningManager;
			var snapshot = document.CurrentSnapshot;

			// Offset 12 lies in the region, which starts collapsed, so this expands it; offset 6
			// lies in the method, which the next call collapses.
			manager.ToggleOutliningExpansion(new TextSnapshotOffset(snapshot, 12));
			manager.ToggleOutliningExpansion(new TextSnapshotOffset(snapshot, 6));

			Assert.Equal(new[] { new TextRange(5, 10) }, CollapsedRanges(document));
			// Offset 7 is inside the collapsed method, so the method's range comes back.
			Assert.Equal(new TextRange(5, 10), ((ICollapsedRegionManager)manager).GetCollapsedRange(new TextSnapshotOffset(snapshot, 7)).TextRange);
			// Offset 3 lies only in the expanded class, so no collapsed range covers it and a
			// deleted range is returned.
			Assert.True(((ICollapsedRegionManager)manager).GetCollapsedRange(new TextSnapshotOffset(snapshot, 3)).IsDeleted);

			// A collapsed outer node hides its children, so only it is reported
			manager.ToggleOutliningExpansion(new TextSnapshotOffset(snapshot, 3));
			Assert.Equal(new[] { new TextRange(2, 18) }, CollapsedRanges(document));
		}

		[Fact]
		public void ToggleAllAndCollapseToDefinitions() {
			var document = CreateDocument();
			var manager = document.OutliningManager;

			// The region is collapsed, so toggling all expands everything; toggling again collapses everything
			manager.ToggleAllOutliningExpansion();
			Assert.Empty(CollapsedRanges(document));
			manager.ToggleAllOutliningExpansion();
			Assert.Equal(new[] { new TextRange(2, 18) }, CollapsedRanges(document));

			// Collapses the implementation node and expands the others, so the class and region
			// open and the method closes.
			manager.CollapseToDefinitions();
			Assert.Equal(new[] { new TextRange(5, 10) }, CollapsedRanges(document));
		}

		[Fact]
		public void TextChangesMoveTheNodesAndKeepTheirState() {
			var document = CreateDocument();
			var manager = document.OutliningManager;

			// Inserting three characters at 0 shifts every node to class [5,21), method [8,13) and
			// region [14,18); deleting offsets 9 and 10 then shrinks the method and class to
			// [8,11) and [5,19) and moves the region back to [12,16).
			document.InsertText(TextChangeTypes.Typing, 0, "XYZ", null);
			document.DeleteText(TextChangeTypes.Delete, 9, 2, null);

			var root = manager.RootNode;
			Assert.Equal(new TextRange(5, 19), root[0].SnapshotRange.TextRange);
			Assert.Equal(new[] { new TextRange(8, 11), new TextRange(12, 16) }, root[0].Select(n => n.SnapshotRange.TextRange).ToArray());
			// The region keeps its starting collapsed state through both edits.
			Assert.Equal(new[] { new TextRange(12, 16) }, CollapsedRanges(document));
		}

		[Fact]
		public void ManualNodesAreAddedCollapsedAndRemovedByHand() {
			var document = CreateDocument();
			var manager = document.OutliningManager;

			// Switching to manual mode drops the automatic nodes.
			document.OutliningMode = OutliningMode.Manual;
			Assert.Equal(OutliningMode.Manual, manager.ActiveMode);
			Assert.Equal(0, manager.RootNode.Count);

			manager.AddManualNode(new TextSnapshotRange(document.CurrentSnapshot, 3, 8), null);
			manager.AddManualNode(new TextSnapshotRange(document.CurrentSnapshot, 10, 14), null);
			Assert.Equal(new[] { new TextRange(3, 8), new TextRange(10, 14) }, CollapsedRanges(document));

			// Offset 5 lies in [3,8), so that node is removed and [10,14) stays.
			manager.RemoveManualNode(new TextSnapshotOffset(document.CurrentSnapshot, 5));
			Assert.Equal(new[] { new TextRange(10, 14) }, CollapsedRanges(document));

			// Automatic mode is not allowed any more, so asking for it keeps manual outlining
			manager.ActiveMode = OutliningMode.Automatic;
			Assert.Equal(OutliningMode.Manual, manager.ActiveMode);
			manager.RemoveAllManualNodes();
			Assert.Equal(0, manager.RootNode.Count);
		}

		[Fact]
		public void DeletionPastTheEndOfANestedManualNodeRemovesItAndShrinksItsParentOnce() {
			var document = CreateDocument();
			var manager = document.OutliningManager;
			document.OutliningMode = OutliningMode.Manual;
			// Nested nodes: [5,10) and [12,16) both sit inside [2,18).
			manager.AddManualNode(new TextSnapshotRange(document.CurrentSnapshot, 2, 18), null);
			manager.AddManualNode(new TextSnapshotRange(document.CurrentSnapshot, 5, 10), null);
			manager.AddManualNode(new TextSnapshotRange(document.CurrentSnapshot, 12, 16), null);

			// The deletion starts inside [5,10) and runs past its end, so that node goes
			document.DeleteText(TextChangeTypes.Delete, 7, 4, null);

			// Removing offsets 7 to 10 shrinks [2,18) by four to [2,14) and shifts [12,16) left to
			// [8,12); the parent is shrunk once, not again for the removed child.
			var root = manager.RootNode;
			Assert.Equal(1, root.Count);
			Assert.Equal(new TextRange(2, 14), root[0].SnapshotRange.TextRange);
			Assert.Equal(new[] { new TextRange(8, 12) }, root[0].Select(n => n.SnapshotRange.TextRange).ToArray());
		}

	}

}
