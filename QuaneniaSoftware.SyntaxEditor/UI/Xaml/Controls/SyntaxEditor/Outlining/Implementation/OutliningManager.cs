using System;
using System.Collections;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Tagging;
using Windows.Foundation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining.Implementation {

	/// <summary>
	/// Manages the outlining tree of a document: it builds the tree from the language's <see cref="IOutliner"/>, keeps it
	/// in step with text changes, collapses and expands nodes, and tags the collapsed regions for the views.
	/// </summary>
	public partial class OutliningManager : IOutliningManager, ICollapsedRegionManager, ICodeDocumentTaggerProvider {

		private OutliningMode activeMode = OutliningMode.None;
		private CollapsedRegionTagger collapsedRegionTagger;
		private IEditorDocument document;
		private bool isInitialAutomaticPass = true;
		private OutliningTreeNode rootTreeNode;
		private OutliningTreeWalker walker;

		/// <summary>
		/// The definition of manual nodes added without one.
		/// </summary>
		private static readonly OutliningNodeDefinition manualNodeDefinition = new OutliningNodeDefinition("Manual");

		/// <summary>
		/// Initializes a new instance of the <see cref="OutliningManager"/> class.
		/// </summary>
		/// <param name="document">The <see cref="IEditorDocument"/> whose outlining is managed.</param>
		/// <exception cref="ArgumentNullException"><paramref name="document"/> is <c>null</c>.</exception>
		public OutliningManager(IEditorDocument document) {
			if (document == null)
				throw new ArgumentNullException("document");

			this.document = document;
			this.collapsedRegionTagger = new CollapsedRegionTagger(this);
			this.ResetTree();

			document.AddTextChangedEventHandler(this.OnDocumentTextChanged);
			document.ParseDataChanged += this.OnDocumentParseDataChanged;
			document.LanguageChanged += this.OnDocumentLanguageChanged;

			// Outlining starts in the preferred mode the document allows
			this.activeMode = GetPreferredMode(document.OutliningMode);
			if (this.activeMode == OutliningMode.Automatic)
				this.UpdateAutomaticOutlining();
		}

		/// <summary>
		/// Measures the collapsed text in the font of the view given as the tag parameter, with room for the adornment's
		/// border and padding; without a view the size stays empty.
		/// </summary>
		/// <param name="parameter">The parameter the tags were requested with, which is the view for a layout.</param>
		/// <param name="text">The collapsed text.</param>
		/// <param name="size">Receives the size of the space to reserve.</param>
		/// <param name="baseline">Receives the baseline of the reserved space.</param>
		static partial void MeasureCollapsedText(object parameter, string text, ref Size size, ref double baseline);

		// Inner classes

		/// <summary>
		/// Represents the tag of a collapsed region, whose text is replaced by a spacer that shows the collapsed content.
		/// </summary>
		public class CollapsedRegionTag : ICollapsedRegionTag {

			/// <summary>
			/// Initializes a new instance of the <see cref="CollapsedRegionTag"/> class.
			/// </summary>
			/// <param name="key">The key that identifies the collapsed node.</param>
			/// <param name="text">The text shown in place of the region.</param>
			/// <param name="size">The size of the space reserved for the text.</param>
			/// <param name="baseline">The baseline of the reserved space.</param>
			public CollapsedRegionTag(object key, string text, Size size, double baseline) {
				this.Key = key;
				this.Text = text;
				this.Size = size;
				this.Baseline = baseline;
			}

			/// <summary>
			/// Gets the distance from the top of the reserved space to its baseline.
			/// </summary>
			/// <value>The baseline.</value>
			public double Baseline { get; private set; }

			/// <summary>
			/// Gets the key that identifies the collapsed node and its adornment.
			/// </summary>
			/// <value>The key.</value>
			public object Key { get; private set; }

			/// <summary>
			/// Gets the size of the reserved space.
			/// </summary>
			/// <value>The size.</value>
			public Size Size { get; private set; }

			/// <summary>
			/// Gets the text shown in place of the region.
			/// </summary>
			/// <value>The text.</value>
			public string Text { get; private set; }

		}

		/// <summary>
		/// Tags the collapsed regions of the manager's tree.
		/// </summary>
		private class CollapsedRegionTagger : ITagger<ICollapsedRegionTag>, ITagger<CollapsedRegionTag>, ITagger<IIntraTextSpacerTag> {

			private OutliningManager manager;

			public CollapsedRegionTagger(OutliningManager manager) {
				this.manager = manager;
			}

			private IEnumerable<TagSnapshotRange<T>> GetTagsCore<T>(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter) where T : ITag {
				if ((snapshotRanges == null) || (snapshotRanges.Count == 0))
					yield break;

				ITextSnapshot snapshot = snapshotRanges[0].Snapshot;
				foreach (TextSnapshotRange snapshotRange in snapshotRanges) {
					foreach (OutliningTreeWalker nodeWalker in this.manager.GetCollapsedNodeWalkers(snapshotRange)) {
						TextSnapshotRange nodeRange = nodeWalker.CurrentSnapshotRange;
						if (nodeRange.Snapshot != snapshot)
							nodeRange = nodeRange.TranslateTo(snapshot);
						OutliningNode node = new OutliningNode(nodeWalker);
						object content = (nodeWalker.CurrentTreeNode.Definition != null ? nodeWalker.CurrentTreeNode.Definition.GetCollapsedContent(node) : null);
						string text = (content != null ? content.ToString() : "...");
						Size size = new Size(0, 0);
						double baseline = 0;
						MeasureCollapsedText(parameter, text, ref size, ref baseline);
						object tag = new CollapsedRegionTag(nodeWalker.CurrentTreeNode, text, size, baseline);
						yield return new TagSnapshotRange<T>(nodeRange, (T)tag);
					}
				}
			}

			public IEnumerable<TagSnapshotRange<ICollapsedRegionTag>> GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter) {
				return this.GetTagsCore<ICollapsedRegionTag>(snapshotRanges, parameter);
			}

			IEnumerable<TagSnapshotRange<CollapsedRegionTag>> ITagger<CollapsedRegionTag>.GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter) {
				return this.GetTagsCore<CollapsedRegionTag>(snapshotRanges, parameter);
			}

			IEnumerable<TagSnapshotRange<IIntraTextSpacerTag>> ITagger<IIntraTextSpacerTag>.GetTags(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter) {
				return this.GetTagsCore<IIntraTextSpacerTag>(snapshotRanges, parameter);
			}

			public void RaiseTagsChanged(TextSnapshotRange snapshotRange) {
				EventHandler<TagsChangedEventArgs> handler = this.TagsChanged;
				if (handler != null)
					handler(this, new TagsChangedEventArgs(snapshotRange));
			}

			public event EventHandler<TagsChangedEventArgs> TagsChanged;

		}

		/// <summary>
		/// Represents a node of the outlining tree, seen through a walker that stands on it.
		/// </summary>
		private class OutliningNode : IOutliningNode {

			private OutliningTreeWalker walker;

			public OutliningNode(OutliningTreeWalker walker) {
				this.walker = walker;
			}

			public int Count {
				get { return this.walker.CurrentTreeNode.ChildNodes.Count; }
			}

			public IOutliningNodeDefinition Definition {
				get { return this.walker.CurrentTreeNode.Definition; }
			}

			public IOutliningNode FindNodeRecursive(int offset) {
				OutliningTreeWalker current = this.walker.CloneToCurrentTreeNode();
				OutliningTreeWalker found = null;
				while (true) {
					int index = current.FindChild(offset);
					if (index < 0)
						break;
					current = current.CloneToChildTreeNode(index);
					found = current;
				}
				return (found != null ? new OutliningNode(found) : null);
			}

			public IEnumerator<IOutliningNode> GetEnumerator() {
				for (int index = 0; index < this.Count; index++)
					yield return this[index];
			}

			IEnumerator IEnumerable.GetEnumerator() {
				return this.GetEnumerator();
			}

			public bool IsCollapsed {
				get { return this.walker.CurrentTreeNode.IsCollapsed; }
				set { this.walker.Manager.UpdateTreeNodeIsCollapsed(this.walker, value); }
			}

			public bool IsOpen {
				get { return this.walker.CurrentTreeNode.IsOpen; }
			}

			public bool IsRoot {
				get { return this.walker.CurrentTreeNode.IsRoot; }
			}

			public IOutliningNode ParentNode {
				get {
					OutliningTreeWalker parentWalker = this.walker.CloneToParentTreeNode();
					return (parentWalker != null ? new OutliningNode(parentWalker) : null);
				}
			}

			public TextSnapshotRange SnapshotRange {
				get {
					if (this.walker.CurrentTreeNode.IsRoot)
						return this.walker.Manager.Document.CurrentSnapshot.SnapshotRange;
					return this.walker.CurrentSnapshotRange;
				}
			}

			public IOutliningNode this[int index] {
				get {
					OutliningTreeWalker childWalker = this.walker.CloneToChildTreeNode(index);
					if (childWalker == null)
						throw new ArgumentOutOfRangeException("index");
					return new OutliningNode(childWalker);
				}
			}

			public override string ToString() {
				return this.walker.CurrentTreeNode.IsRoot ? "OutliningNode[Root]" : "OutliningNode[" + this.walker.CurrentTreeNode.Definition.Key + ", " + this.SnapshotRange.TextRange + "]";
			}

		}

		/// <summary>
		/// Gets or sets the outlining mode that is currently active.
		/// </summary>
		/// <value>One of the <see cref="OutliningMode"/> values; a mode the document does not allow activates the preferred allowed one.</value>
		public OutliningMode ActiveMode {
			get { return this.activeMode; }
			set {
				OutliningMode allowed = this.document.OutliningMode;
				OutliningMode newMode = (((value == OutliningMode.Automatic) || (value == OutliningMode.Manual)) && ((allowed & value) == value) ? value : (value == OutliningMode.None ? OutliningMode.None : GetPreferredMode(allowed)));
				if (this.activeMode == newMode)
					return;

				// Switching modes drops the nodes of the old mode
				this.activeMode = newMode;
				this.ClearTree();
				if (newMode == OutliningMode.Automatic) {
					this.isInitialAutomaticPass = true;
					this.UpdateAutomaticOutlining();
				}
			}
		}

		/// <summary>
		/// Adds a manual outlining node over a range, and collapses it.
		/// </summary>
		/// <param name="snapshotRange">The range of the node.</param>
		/// <param name="definition">The definition of the node, or <c>null</c> for the default manual definition.</param>
		public void AddManualNode(TextSnapshotRange snapshotRange, IOutliningNodeDefinition definition) {
			if ((this.activeMode != OutliningMode.Manual) || snapshotRange.IsDeleted)
				return;

			TextRange textRange = snapshotRange.TranslateTo(this.document.CurrentSnapshot).TextRange.NormalizedTextRange;
			if (textRange.Length == 0)
				return;

			this.walker.AddChildTreeNode(definition ?? manualNodeDefinition, textRange);

			// The walker stands on the parent of the new node; find the node and collapse it
			this.walker.MoveToOffset(textRange.StartOffset);
			while (!this.walker.CurrentTreeNode.IsRoot && ((this.walker.CurrentStartOffset != textRange.StartOffset) || (this.walker.CurrentEndOffset != textRange.EndOffset)))
				this.walker.MoveToParentTreeNode();
			if (!this.walker.CurrentTreeNode.IsRoot)
				this.UpdateTreeNodeIsCollapsed(this.walker, true);
		}

		/// <summary>
		/// Removes every node from the tree.
		/// </summary>
		private void ClearTree() {
			bool hadNodes = (this.rootTreeNode.ChildNodes.Count > 0);
			this.ResetTree();
			if (hadNodes)
				this.NotifyTagsChanged(this.document.CurrentSnapshot.SnapshotRange);
		}

		/// <summary>
		/// Collapses every node that represents an implementation and expands the others.
		/// </summary>
		public void CollapseToDefinitions() {
			this.ForEachNode(nodeWalker => {
				IOutliningNodeDefinition definition = nodeWalker.CurrentTreeNode.Definition;
				this.UpdateTreeNodeIsCollapsed(nodeWalker, (definition != null) && definition.IsImplementation);
			});
		}

		/// <summary>
		/// Gets the document whose outlining is managed.
		/// </summary>
		/// <value>The <see cref="IEditorDocument"/>.</value>
		public IEditorDocument Document {
			get { return this.document; }
		}

		/// <summary>
		/// Gets the length of the document's current snapshot.
		/// </summary>
		/// <value>The length of the document's text.</value>
		internal int DocumentLength {
			get { return this.document.CurrentSnapshot.Length; }
		}

		/// <summary>
		/// Calls an action for a walker standing on each node of the tree, in document order.
		/// </summary>
		private void ForEachNode(Action<OutliningTreeWalker> action) {
			OutliningTreeWalker nodeWalker = new OutliningTreeWalker(this, this.rootTreeNode);
			while (nodeWalker.AdvanceToNextTreeNode(false))
				action(nodeWalker);
		}

		/// <summary>
		/// Returns the collapsed range that contains an offset.
		/// </summary>
		/// <param name="snapshotOffset">The offset.</param>
		/// <returns>The collapsed range, or <see cref="TextSnapshotRange.Deleted"/> when the offset is not collapsed.</returns>
		public TextSnapshotRange GetCollapsedRange(TextSnapshotOffset snapshotOffset) {
			if (snapshotOffset.IsDeleted)
				return TextSnapshotRange.Deleted;

			int offset = snapshotOffset.TranslateTo(this.document.CurrentSnapshot).Offset;
			foreach (OutliningTreeWalker nodeWalker in this.GetCollapsedNodeWalkers(new TextSnapshotRange(this.document.CurrentSnapshot, offset, offset))) {
				if ((nodeWalker.CurrentStartOffset <= offset) && (offset < nodeWalker.CurrentEndOffset))
					return nodeWalker.CurrentSnapshotRange.TranslateTo(snapshotOffset.Snapshot);
			}
			return TextSnapshotRange.Deleted;
		}

		/// <summary>
		/// Returns the collapsed ranges that overlap a range.
		/// </summary>
		/// <param name="snapshotRange">The range.</param>
		/// <returns>The collapsed ranges, in the snapshot of <paramref name="snapshotRange"/>.</returns>
		public NormalizedTextSnapshotRangeCollection GetCollapsedRanges(TextSnapshotRange snapshotRange) {
			List<TextSnapshotRange> ranges = new List<TextSnapshotRange>();
			if (!snapshotRange.IsDeleted) {
				foreach (OutliningTreeWalker nodeWalker in this.GetCollapsedNodeWalkers(snapshotRange))
					ranges.Add(nodeWalker.CurrentSnapshotRange.TranslateTo(snapshotRange.Snapshot));
			}
			return new NormalizedTextSnapshotRangeCollection(ranges);
		}

		/// <summary>
		/// Returns walkers standing on the outermost collapsed nodes that overlap a range; the children of a collapsed node
		/// are hidden with it and are not returned.
		/// </summary>
		private IEnumerable<OutliningTreeWalker> GetCollapsedNodeWalkers(TextSnapshotRange snapshotRange) {
			if ((this.activeMode == OutliningMode.None) || (this.rootTreeNode.ChildNodes.Count == 0))
				yield break;

			TextRange textRange = snapshotRange.TranslateTo(this.document.CurrentSnapshot).TextRange.NormalizedTextRange;
			OutliningTreeWalker nodeWalker = new OutliningTreeWalker(this, this.rootTreeNode);
			while (nodeWalker.AdvanceToNextTreeNode(true)) {
				int startOffset = nodeWalker.CurrentStartOffset;
				int endOffset = nodeWalker.CurrentEndOffset;
				// Nodes are in start order, so the walk ends at the first node past the range
				if (startOffset > textRange.EndOffset)
					yield break;
				bool overlaps = (endOffset > textRange.StartOffset) && ((startOffset < textRange.EndOffset) || ((textRange.Length == 0) && (startOffset <= textRange.StartOffset)));
				if (nodeWalker.CurrentTreeNode.IsCollapsed && (endOffset > startOffset) && overlaps)
					yield return nodeWalker.CloneToCurrentTreeNode();
			}
		}

		/// <summary>
		/// Returns the tagger of the collapsed regions when the document is the managed one.
		/// </summary>
		/// <typeparam name="T">The type of tag.</typeparam>
		/// <param name="document">The document.</param>
		/// <returns>The tagger, or <c>null</c>.</returns>
		public ITagger<T> GetTagger<T>(ICodeDocument document) where T : ITag {
			if (document != this.document)
				return null;
			return this.collapsedRegionTagger as ITagger<T>;
		}

		/// <summary>
		/// Returns the mode outlining takes when the document allows a set of modes.
		/// </summary>
		private static OutliningMode GetPreferredMode(OutliningMode allowed) {
			if ((allowed & OutliningMode.Automatic) == OutliningMode.Automatic)
				return OutliningMode.Automatic;
			if ((allowed & OutliningMode.Manual) == OutliningMode.Manual)
				return OutliningMode.Manual;
			return OutliningMode.None;
		}

		/// <summary>
		/// Raises the tags-changed notification of the collapsed regions.
		/// </summary>
		/// <param name="snapshotRange">The range whose collapsed regions may have changed.</param>
		internal void NotifyTagsChanged(TextSnapshotRange snapshotRange) {
			this.collapsedRegionTagger.RaiseTagsChanged(snapshotRange);
		}

		/// <summary>
		/// Drops the tree and starts over when the document's language changes, since the outliner changes with it.
		/// </summary>
		private void OnDocumentLanguageChanged(object sender, SyntaxLanguageChangedEventArgs e) {
			if (this.activeMode == OutliningMode.Automatic) {
				this.ClearTree();
				this.isInitialAutomaticPass = true;
				this.UpdateAutomaticOutlining();
			}
		}

		/// <summary>
		/// Rebuilds automatic outlining when the outliner updates from parse data.
		/// </summary>
		private void OnDocumentParseDataChanged(object sender, ParseDataPropertyChangedEventArgs e) {
			IOutliner outliner = this.Outliner;
			if ((this.activeMode == OutliningMode.Automatic) && (outliner != null) && (outliner.UpdateTrigger == AutomaticOutliningUpdateTrigger.ParseDataChanged))
				this.UpdateAutomaticOutlining();
		}

		/// <summary>
		/// Moves the nodes with the text change, then rebuilds automatic outlining when the outliner updates from text.
		/// </summary>
		private void OnDocumentTextChanged(object sender, TextSnapshotChangedEventArgs e) {
			if ((e == null) || (e.TextChange == null))
				return;

			// Operations are applied in order, each against the text the previous one left
			foreach (ITextChangeOperation operation in e.TextChange.Operations) {
				int deletedLength = operation.DeletionEndOffset - operation.StartOffset;
				int insertedLength = operation.InsertionEndOffset - operation.StartOffset;
				if (deletedLength > 0)
					this.walker.UpdateForDeletion(operation.StartOffset, deletedLength);
				if (insertedLength > 0)
					this.walker.UpdateForInsertion(operation.StartOffset, insertedLength);
			}

			IOutliner outliner = this.Outliner;
			if ((this.activeMode == OutliningMode.Automatic) && (outliner != null) && (outliner.UpdateTrigger == AutomaticOutliningUpdateTrigger.TextChanged))
				this.UpdateAutomaticOutlining();
		}

		/// <summary>
		/// Gets the outliner of the document's language.
		/// </summary>
		private IOutliner Outliner {
			get { return (this.document.Language != null ? this.document.Language.GetService<IOutliner>() : null); }
		}

		/// <summary>
		/// Removes every manual outlining node.
		/// </summary>
		public void RemoveAllManualNodes() {
			if (this.activeMode == OutliningMode.Manual)
				this.ClearTree();
		}

		/// <summary>
		/// Removes the innermost manual outlining node that contains an offset.
		/// </summary>
		/// <param name="snapshotOffset">The offset.</param>
		public void RemoveManualNode(TextSnapshotOffset snapshotOffset) {
			if ((this.activeMode != OutliningMode.Manual) || snapshotOffset.IsDeleted)
				return;

			OutliningTreeWalker nodeWalker = this.FindToggleNode(snapshotOffset.TranslateTo(this.document.CurrentSnapshot).Offset, false);
			if (nodeWalker != null) {
				this.walker = nodeWalker;
				this.walker.RemoveCurrentTreeNode(true);
			}
		}

		/// <summary>
		/// Replaces the tree with an empty root.
		/// </summary>
		private void ResetTree() {
			this.rootTreeNode = new OutliningTreeNode(null) { IsRoot = true };
			this.walker = new OutliningTreeWalker(this, this.rootTreeNode);
		}

		/// <summary>
		/// Gets the root node of the outlining tree.
		/// </summary>
		/// <value>The root <see cref="IOutliningNode"/>.</value>
		public IOutliningNode RootNode {
			get { return new OutliningNode(new OutliningTreeWalker(this, this.rootTreeNode)); }
		}

		/// <summary>
		/// Returns a walker standing on the node a toggle at an offset acts on: the outermost collapsed node containing
		/// the offset, or else the innermost node containing it.
		/// </summary>
		private OutliningTreeWalker FindToggleNode(int offset, bool collapsibleOnly) {
			OutliningTreeWalker current = new OutliningTreeWalker(this, this.rootTreeNode);
			OutliningTreeWalker found = null;
			while (true) {
				int index = current.FindChild(offset);
				if (index < 0)
					break;
				current = current.CloneToChildTreeNode(index);
				IOutliningNodeDefinition definition = current.CurrentTreeNode.Definition;
				if (!collapsibleOnly || (definition == null) || definition.IsCollapsible)
					found = current;
				// The children of a collapsed node are hidden, so the search stops there
				if (current.CurrentTreeNode.IsCollapsed)
					break;
			}
			return found;
		}

		/// <summary>
		/// Expands every node when any node is collapsed; otherwise, collapses every node.
		/// </summary>
		public void ToggleAllOutliningExpansion() {
			bool anyCollapsed = false;
			this.ForEachNode(nodeWalker => anyCollapsed |= nodeWalker.CurrentTreeNode.IsCollapsed);
			this.ForEachNode(nodeWalker => this.UpdateTreeNodeIsCollapsed(nodeWalker, !anyCollapsed));
		}

		/// <summary>
		/// Toggles the expansion of the outermost collapsed node, or else the innermost node, that contains an offset.
		/// </summary>
		/// <param name="snapshotOffset">The offset.</param>
		public void ToggleOutliningExpansion(TextSnapshotOffset snapshotOffset) {
			if ((this.activeMode == OutliningMode.None) || snapshotOffset.IsDeleted)
				return;

			OutliningTreeWalker nodeWalker = this.FindToggleNode(snapshotOffset.TranslateTo(this.document.CurrentSnapshot).Offset, true);
			if (nodeWalker != null)
				this.UpdateTreeNodeIsCollapsed(nodeWalker, !nodeWalker.CurrentTreeNode.IsCollapsed);
		}

		/// <summary>
		/// Rebuilds the tree from the outliner's source, keeping the collapsed state of nodes that start at the same
		/// offset with the same definition key.
		/// </summary>
		private void UpdateAutomaticOutlining() {
			IOutliner outliner = this.Outliner;
			ITextSnapshot snapshot = this.document.CurrentSnapshot;
			IOutliningSource source = (outliner != null ? outliner.GetOutliningSource(snapshot) : null);

			// Remember which nodes were collapsed
			HashSet<string> collapsedNodes = new HashSet<string>();
			HashSet<string> knownNodes = new HashSet<string>();
			this.ForEachNode(nodeWalker => {
				string id = nodeWalker.CurrentStartOffset + ":" + (nodeWalker.CurrentTreeNode.Definition != null ? nodeWalker.CurrentTreeNode.Definition.Key : null);
				knownNodes.Add(id);
				if (nodeWalker.CurrentTreeNode.IsCollapsed)
					collapsedNodes.Add(id);
			});

			this.ResetTree();
			if (source != null) {
				// Stream the starts and ends into the tree: a start opens a child of the current node, an end closes it
				foreach (KeyValuePair<int, KeyValuePair<OutliningNodeAction, IOutliningNodeDefinition>> action in GetNodeActions(source, snapshot.Length)) {
					int offset = action.Key;
					if (action.Value.Key == OutliningNodeAction.Start)
						this.walker.AddChildTreeNode(action.Value.Value, offset);
					else if ((action.Value.Key == OutliningNodeAction.End) && !this.walker.CurrentTreeNode.IsRoot && (offset > this.walker.CurrentStartOffset))
						this.walker.CloseCurrentTreeNode(offset);
				}
			}

			// Restore collapsed states; new nodes take their definition's default on the first pass only
			bool isInitial = this.isInitialAutomaticPass;
			this.isInitialAutomaticPass = false;
			this.ForEachNode(nodeWalker => {
				IOutliningNodeDefinition definition = nodeWalker.CurrentTreeNode.Definition;
				string id = nodeWalker.CurrentStartOffset + ":" + (definition != null ? definition.Key : null);
				bool isCollapsed = (knownNodes.Contains(id) ? collapsedNodes.Contains(id) : (isInitial && (definition != null) && definition.IsDefaultCollapsed));
				if ((definition != null) && !definition.IsCollapsible)
					isCollapsed = false;
				nodeWalker.CurrentTreeNode.IsCollapsed = isCollapsed;
			});
			this.walker.ResetToRoot();

			this.NotifyTagsChanged(snapshot.SnapshotRange);
		}

		/// <summary>
		/// Returns the node starts and ends of a source in reading order.
		/// </summary>
		private static IEnumerable<KeyValuePair<int, KeyValuePair<OutliningNodeAction, IOutliningNodeDefinition>>> GetNodeActions(IOutliningSource source, int length) {
			RangeOutliningSourceBase rangeSource = source as RangeOutliningSourceBase;
			if (rangeSource != null)
				return rangeSource.GetAllNodeActions();

			List<KeyValuePair<int, KeyValuePair<OutliningNodeAction, IOutliningNodeDefinition>>> result = new List<KeyValuePair<int, KeyValuePair<OutliningNodeAction, IOutliningNodeDefinition>>>();
			int offset = 0;
			while (offset <= length) {
				IOutliningNodeDefinition definition;
				OutliningNodeAction action = source.GetNodeAction(ref offset, out definition);
				if (action == OutliningNodeAction.None)
					break;
				result.Add(new KeyValuePair<int, KeyValuePair<OutliningNodeAction, IOutliningNodeDefinition>>(offset, new KeyValuePair<OutliningNodeAction, IOutliningNodeDefinition>(action, definition)));
				offset++;
			}
			return result;
		}

		/// <summary>
		/// Collapses or expands the node a walker stands on.
		/// </summary>
		/// <param name="nodeWalker">The walker standing on the node.</param>
		/// <param name="isCollapsed">Whether the node is to be collapsed.</param>
		internal void UpdateTreeNodeIsCollapsed(OutliningTreeWalker nodeWalker, bool isCollapsed) {
			OutliningTreeNode treeNode = nodeWalker.CurrentTreeNode;
			if (treeNode.IsRoot || (treeNode.IsCollapsed == isCollapsed))
				return;
			// Nodes whose definition forbids it never collapse
			if (isCollapsed && (treeNode.Definition != null) && !treeNode.Definition.IsCollapsible)
				return;

			treeNode.IsCollapsed = isCollapsed;
			this.NotifyTagsChanged(nodeWalker.CurrentSnapshotRange);
		}

	}

}
