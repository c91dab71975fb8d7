using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining.Implementation {

	/// <summary>
	/// Provides the base class of an outlining source that is filled with the ranges of its nodes, for example from a syntax tree.
	/// </summary>
	public abstract class RangeOutliningSourceBase : IOutliningSource {

		private List<NodeEntry> nodes = new List<NodeEntry>();
		private List<NodeAction> actions;
		private ITextSnapshot snapshot;

		// Inner classes

		private class NodeEntry {
			public IOutliningNodeDefinition Definition;
			/// <summary>
			/// -1 for an open node, which has a start but no end.
			/// </summary>
			public int EndOffset;
			public int StartOffset;
		}

		private struct NodeAction {
			public OutliningNodeAction Action;
			public IOutliningNodeDefinition Definition;
			public int Offset;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RangeOutliningSourceBase"/> class.
		/// </summary>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> the node ranges are in.</param>
		protected RangeOutliningSourceBase(ITextSnapshot snapshot) {
			this.snapshot = snapshot;
		}

		/// <summary>
		/// Adds a node that covers a range.
		/// </summary>
		/// <param name="textRange">The range of the node.</param>
		/// <param name="definition">The definition of the node.</param>
		protected void AddNode(TextRange textRange, IOutliningNodeDefinition definition) {
			TextRange range = textRange.NormalizedTextRange;
			// Empty ranges cannot hold any text to collapse.
			if (range.Length <= 0)
				return;
			this.nodes.Add(new NodeEntry() { StartOffset = range.StartOffset, EndOffset = range.EndOffset, Definition = definition });
			this.actions = null;
		}

		/// <summary>
		/// Adds a node that starts at an offset and is never closed.
		/// </summary>
		/// <param name="startOffset">The start offset of the node.</param>
		/// <param name="definition">The definition of the node.</param>
		protected void AddOpenNode(int startOffset, IOutliningNodeDefinition definition) {
			this.nodes.Add(new NodeEntry() { StartOffset = startOffset, EndOffset = -1, Definition = definition });
			this.actions = null;
		}

		/// <summary>
		/// Sorts the starts and ends of the nodes into the order a tree builder reads them.
		/// </summary>
		private List<NodeAction> GetActions() {
			if (this.actions != null)
				return this.actions;

			// Outer nodes come first: by start, then the longer (or open) node first, so nodes nest in the order they were read
			List<NodeEntry> sortedNodes = new List<NodeEntry>(this.nodes);
			sortedNodes.Sort((x, y) => {
				int result = x.StartOffset.CompareTo(y.StartOffset);
				if (result != 0)
					return result;
				int xEnd = (x.EndOffset < 0 ? int.MaxValue : x.EndOffset);
				int yEnd = (y.EndOffset < 0 ? int.MaxValue : y.EndOffset);
				return yEnd.CompareTo(xEnd);
			});

			// Walk the nodes with a stack of unclosed ones; ends are emitted before the next start at or past them
			List<NodeAction> actions = new List<NodeAction>();
			List<NodeEntry> stack = new List<NodeEntry>();
			foreach (NodeEntry node in sortedNodes) {
				while ((stack.Count > 0) && (stack[stack.Count - 1].EndOffset >= 0) && (stack[stack.Count - 1].EndOffset <= node.StartOffset)) {
					NodeEntry closed = stack[stack.Count - 1];
					stack.RemoveAt(stack.Count - 1);
					actions.Add(new NodeAction() { Action = OutliningNodeAction.End, Offset = closed.EndOffset, Definition = closed.Definition });
				}

				// A node that would end past its parent's end does not nest; it is dropped
				if ((stack.Count > 0) && (stack[stack.Count - 1].EndOffset >= 0) && ((node.EndOffset < 0) || (node.EndOffset > stack[stack.Count - 1].EndOffset)))
					continue;

				actions.Add(new NodeAction() { Action = OutliningNodeAction.Start, Offset = node.StartOffset, Definition = node.Definition });
				stack.Add(node);
			}
			while (stack.Count > 0) {
				NodeEntry closed = stack[stack.Count - 1];
				stack.RemoveAt(stack.Count - 1);
				// Open nodes stay open: they have no end action
				if (closed.EndOffset >= 0)
					actions.Add(new NodeAction() { Action = OutliningNodeAction.End, Offset = closed.EndOffset, Definition = closed.Definition });
			}

			this.actions = actions;
			return actions;
		}

		/// <summary>
		/// Returns the next node start or end at or after an offset.
		/// </summary>
		/// <param name="offset">The offset to search from; receives the offset of the action found.</param>
		/// <param name="definition">Receives the definition of the node that starts or ends.</param>
		/// <returns>The <see cref="OutliningNodeAction"/> found, or <see cref="OutliningNodeAction.None"/> when there is none.</returns>
		public OutliningNodeAction GetNodeAction(ref int offset, out IOutliningNodeDefinition definition) {
			List<NodeAction> list = this.GetActions();

			// Binary search for the first action at or after the offset
			int low = 0;
			int high = list.Count;
			while (low < high) {
				int mid = (low + high) / 2;
				if (list[mid].Offset < offset)
					low = mid + 1;
				else
					high = mid;
			}

			if (low < list.Count) {
				offset = list[low].Offset;
				definition = list[low].Definition;
				return list[low].Action;
			}

			definition = null;
			return OutliningNodeAction.None;
		}

		/// <summary>
		/// Returns the actions in order, including several at the same offset.
		/// </summary>
		/// <returns>The starts and ends of the nodes, in reading order.</returns>
		internal IEnumerable<KeyValuePair<int, KeyValuePair<OutliningNodeAction, IOutliningNodeDefinition>>> GetAllNodeActions() {
			foreach (NodeAction action in this.GetActions())
				yield return new KeyValuePair<int, KeyValuePair<OutliningNodeAction, IOutliningNodeDefinition>>(action.Offset, new KeyValuePair<OutliningNodeAction, IOutliningNodeDefinition>(action.Action, action.Definition));
		}

		/// <summary>
		/// Gets the <see cref="ITextSnapshot"/> the node ranges are in.
		/// </summary>
		/// <value>The snapshot.</value>
		public ITextSnapshot Snapshot {
			get { return this.snapshot; }
		}

		/// <summary>
		/// Moves the node ranges to another snapshot of the same document.
		/// </summary>
		/// <param name="targetSnapshot">The snapshot to move the ranges to.</param>
		public void TranslateTo(ITextSnapshot targetSnapshot) {
			if ((targetSnapshot == null) || (this.snapshot == null) || (targetSnapshot == this.snapshot))
				return;

			foreach (NodeEntry node in this.nodes) {
				if (node.EndOffset >= 0) {
					TextSnapshotRange range = new TextSnapshotRange(this.snapshot, node.StartOffset, node.EndOffset).TranslateTo(targetSnapshot, TextRangeTrackingModes.Default);
					node.StartOffset = range.StartOffset;
					node.EndOffset = range.EndOffset;
				}
				else
					node.StartOffset = new TextSnapshotOffset(this.snapshot, node.StartOffset).TranslateTo(targetSnapshot).Offset;
			}
			this.nodes.RemoveAll(n => (n.EndOffset >= 0) && (n.EndOffset <= n.StartOffset));
			this.snapshot = targetSnapshot;
			this.actions = null;
		}

	}

}
