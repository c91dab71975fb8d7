using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining.Implementation {

	/// <summary>
	/// Represents a tree walker for <see cref="OutliningTreeNode"/>.
	/// </summary>
	internal class OutliningTreeWalker {

		// Inner classes

		private struct StateData {
			/// <summary>
			/// The parent's pendingChildIndex at push time, which is the index of the child
			/// entered. Pop restores it, so the parent's slot for that child can be found again.
			/// </summary>
			public int PendingChildIndex;
			public OutliningTreeNode TreeNode;

			public StateData(OutliningTreeNode treeNode, int pendingChildIndex) {
				this.TreeNode = treeNode;
				this.PendingChildIndex = pendingChildIndex;
			}
		}

		/// <summary>
		/// Absolute start of the parent of currentTreeNode, equal to the sum of RelativeStartOffset
		/// over every node on stateStack. The current node's offsets are relative to this value,
		/// and its children's are relative to this value plus its own RelativeStartOffset.
		/// </summary>
		private int currentBaseOffset;
		private OutliningTreeNode currentTreeNode;
		private OutliningManager manager;
		/// <summary>
		/// Next child to visit in currentTreeNode, or the insertion slot when positioned between
		/// children. It must equal a child's index before that child is pushed.
		/// </summary>
		private int pendingChildIndex;
		/// <summary>
		/// Ancestors with the nearest parent at index 0 and the root at the last index; ResetToRoot
		/// relies on this order. Null until the first push.
		/// </summary>
		private List<StateData> stateStack;

		/// <summary>
		/// Initializes a new instance of the <see cref="OutliningTreeWalker"/> class.
		/// </summary>
		/// <param name="manager">A reference to the <see cref="OutliningManager"/> that owns this instance.</param>
		/// <param name="rootNode">The root <see cref="OutliningTreeNode"/> to manage.</param>
		public OutliningTreeWalker(OutliningManager manager, OutliningTreeNode rootNode) {
			this.manager = manager;
			this.currentTreeNode = rootNode;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OutliningTreeWalker"/> class.
		/// </summary>
		/// <param name="sourceWalker">The source walker to clone from.</param>
		private OutliningTreeWalker(OutliningTreeWalker sourceWalker) {
			// Tree nodes are shared with the source and only the path is copied, so structural
			// edits through a clone change the tree the source walks.
			this.currentBaseOffset = sourceWalker.currentBaseOffset;
			this.currentTreeNode = sourceWalker.currentTreeNode;
			this.manager = sourceWalker.manager;
			if ((sourceWalker.stateStack != null) && (sourceWalker.stateStack.Count > 0))
				this.stateStack = new List<StateData>(sourceWalker.stateStack);
			this.pendingChildIndex = sourceWalker.pendingChildIndex;
		}

		/// <summary>
		/// Determines if the child at the specified index contains the specified offset.
		/// </summary>
		/// <param name="index">A zero-based index to query.</param>
		/// <param name="offset">An offset.</param>
		/// <returns><see langword="true"/> if the child contains the specified offset; otherwise, <see langword="false"/>.</returns>
		private bool ChildContains(int index, int offset) {
			// Ranges are half-open: a child contains its start but not its end.
			if ((index >= 0) && (index < this.currentTreeNode.ChildNodes.Count)) {
				var relativeOffset = offset - this.currentBaseOffset - this.currentTreeNode.RelativeStartOffset;
				return (this.currentTreeNode.ChildNodes[index].RelativeStartOffset <= relativeOffset) && (this.GetChildRelativeEndOffset(index) > relativeOffset);
			}
			return false;
		}

		/// <summary>
		/// Closes the current <see cref="OutliningTreeNode"/>.
		/// </summary>
		/// <param name="closedParentTreeNode">The <see cref="OutliningTreeNode"/> that represents the closed parent tree node in which any children of this node should be added.</param>
		/// <param name="insertionIndex">The initial insertion index.</param>
		/// <param name="closedParentOffsetDelta">The offset delta to use to correctly offset nodes within the closed parent node.</param>
		/// <param name="relativeCloseOffset">The relative close offset for the current tree node.</param>
		private void CloseCurrentTreeNodeCore(OutliningTreeNode closedParentTreeNode, int insertionIndex, int closedParentOffsetDelta, int relativeCloseOffset) {
			// Iterate all peer tree nodes once this node has been closed; we need to adjust all offsets within those nodes to properly reflect the offset change that will result by placing them relative to the closed parent node
			while (this.pendingChildIndex < this.currentTreeNode.ChildNodes.Count) {
				// Child offsets are in this node's frame. Adding closedParentOffsetDelta moves
				// them into the frame of the closed node's parent, where relativeCloseOffset
				// lives. Example: with the closed node at 10 and a child at 25, 35 is compared
				// with the close offset.
				var startOffset = this.currentTreeNode.ChildNodes[this.pendingChildIndex].RelativeStartOffset;

				// Determine if we have reached the point of nodes that now should be placed within the parent of the node being closed
				if (closedParentOffsetDelta + startOffset >= relativeCloseOffset) {

					// Process any remaining peer odes
					while (this.pendingChildIndex < this.currentTreeNode.ChildNodes.Count) {

						// Move the peer node into the new position within the parent node of the node being closed
						var peerTreeNode = this.currentTreeNode.ChildNodes[this.pendingChildIndex];
						// Rebased into the parent's frame; an open peer keeps NoEndOffset and
						// takes its end from the new parent.
						peerTreeNode.RelativeStartOffset += closedParentOffsetDelta;
						if (!peerTreeNode.IsOpen)
							peerTreeNode.RelativeEndOffset += closedParentOffsetDelta;
						// Inserted directly after the closed node, in order, so the parent's
						// children stay sorted. The removal below slides the next peer into
						// pendingChildIndex.
						closedParentTreeNode.ChildNodes.Insert(insertionIndex++, peerTreeNode);

						// Remove the peer node
						this.currentTreeNode.ChildNodes.RemoveAt(this.pendingChildIndex);
					}

					break; // Break out of current peer loop completely
				}
				else if (closedParentOffsetDelta + startOffset == relativeCloseOffset - 1) {

					// Found a tree node that is immediately adjacent to this close node, so drop it since it will now be empty after this close operation
					this.MoveToChildTreeNode(this.pendingChildIndex);
					// Removal keeps the descendants and leaves the walker at this level, with
					// pendingChildIndex on the same slot. The loop then re-reads whatever slid
					// into that slot.
					this.RemoveCurrentTreeNode(true);
				}
				else {
					var endOffset = this.GetChildRelativeEndOffset(this.pendingChildIndex);

					// If this node wraps the close tag, we need to recursively process the children of this node starting at index zero
					if (closedParentOffsetDelta + endOffset >= relativeCloseOffset) {
						this.MoveToChildTreeNode(this.pendingChildIndex);
						// The delta grows by this child's start, so its children map into the same
						// parent frame.
						this.CloseCurrentTreeNodeCore(closedParentTreeNode, insertionIndex, closedParentOffsetDelta + this.currentTreeNode.RelativeStartOffset, relativeCloseOffset);
						// Pop restores pendingChildIndex to this straddling child's index.
						this.Pop();

						// Properly open ending tag if this is now an open node
						if (this.pendingChildIndex < this.currentTreeNode.ChildNodes.Count)
							this.currentTreeNode.ChildNodes[this.pendingChildIndex++].RelativeEndOffset = OutliningTreeNode.NoEndOffset;
					}
					// Otherwise, advance the peer pending child index since this node is unaffected
					else this.pendingChildIndex++;
				}
			}
		}

		/// <summary>
		/// Determines if the current <see cref="OutliningTreeNode"/> contains the specified offset.
		/// </summary>
		/// <param name="offset">An offset.</param>
		/// <returns><see langword="true"/> if the current <see cref="OutliningTreeNode"/> contains the specified offset; otherwise, <see langword="false"/>.</returns>
		private bool CurrentContains(int offset) {
			// The root contains every offset, including ones at or past the document length.
			if (this.currentTreeNode.IsRoot)
				return true;
			var relativeOffset = offset - this.currentBaseOffset;
			return (this.currentTreeNode.RelativeStartOffset <= relativeOffset) && (this.GetCurrentRelativeEndOffset() > relativeOffset);
		}

		/// <summary>
		/// Returns the current relative end offset.
		/// </summary>
		/// <param name="index">The index</param>
		/// <returns>The current relative end offset.</returns>
		private int GetChildRelativeEndOffset(int index) {
			// An open child ends where this node ends. That end is moved from the parent's frame
			// into this node's frame by subtracting this node's start. Example: start 10 and end
			// 50 give 40.
			if (!this.currentTreeNode.ChildNodes[index].IsOpen)
				return this.currentTreeNode.ChildNodes[index].RelativeEndOffset;
			return this.GetCurrentRelativeEndOffset() - this.currentTreeNode.RelativeStartOffset;
		}

		/// <summary>
		/// Returns the current relative end offset.
		/// </summary>
		/// <returns>The current relative end offset.</returns>
		private int GetCurrentRelativeEndOffset() {
			if (!this.currentTreeNode.IsOpen)
				return this.currentTreeNode.RelativeEndOffset;
			else {
				// An open node takes the end of the nearest closed ancestor. Each ancestor sits
				// one frame further out, so its start is subtracted to bring its end into the
				// current frame. Example: the parent starts at 10 and closes at 50 relative to the
				// root, so the result is 50 − 10 = 40, and adding the base of 10 gives 50.
				int totalStartOffsets = 0;
				if (this.stateStack != null) {
					foreach (StateData stateData in this.stateStack) {
						totalStartOffsets -= stateData.TreeNode.RelativeStartOffset;
						if (!stateData.TreeNode.IsOpen)
							return stateData.TreeNode.RelativeEndOffset + totalStartOffsets;
					}
				}
				// With no closed ancestor, the sum equals −currentBaseOffset, so adding the base
				// back yields DocumentLength.
				return manager.DocumentLength + totalStartOffsets;
			}
		}

		/// <summary>
		/// Pushes the current node onto the state stack and moves to the specified node.
		/// </summary>
		/// <param name="treeNode">The <see cref="OutliningTreeNode"/> to move to.</param>
		[SuppressMessage("Microsoft.Usage", "CA1804:RemoveUnusedLocals", MessageId = "pendingChildIndex")]
		private void Push(OutliningTreeNode treeNode) {
			if (this.stateStack == null)
				this.stateStack = new List<StateData>(2);
			// Callers set pendingChildIndex to the pushed child's index first, and Pop relies on
			// that to locate the child. Inserting at the front keeps the nearest ancestor at index
			// 0.
			this.stateStack.Insert(0, new StateData(this.currentTreeNode, this.pendingChildIndex));
			this.currentBaseOffset += this.currentTreeNode.RelativeStartOffset;
			this.currentTreeNode = treeNode;
			// A freshly entered node is positioned before its first child.
			this.pendingChildIndex = 0;
		}

		/// <summary>
		/// Pops the last node off the state stack and moves to it.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
		private void Pop() {
			// At the root with nothing saved, Pop does nothing.
			if ((this.stateStack == null) || (this.stateStack.Count == 0))
				return;
			var stateData = this.stateStack[0];
			this.stateStack.RemoveAt(0);
			// The node being returned to added its start to the base when it was left.
			this.currentBaseOffset -= stateData.TreeNode.RelativeStartOffset;
			this.currentTreeNode = stateData.TreeNode;
			this.pendingChildIndex = stateData.PendingChildIndex;
		}

		/// <summary>
		/// Adds a child node for the specified <see cref="TextRange"/> to the current instance.
		/// </summary>
		/// <param name="definition">The definition for the tree node to add.</param>
		/// <param name="textRange">The <see cref="TextRange"/> for the child node.</param>
		/// <returns>
		/// <see langword="true"/> if the outlining tree was successfully modified as a result of the operation; otherwise, <see langword="false"/>.
		/// </returns>
		public bool AddChildTreeNode(IOutliningNodeDefinition definition, TextRange textRange) {
			
			// Find the lowest node in the tree at the specified offset
			this.MoveToOffset(textRange.StartOffset);
			
			// Walk up the tree to the parent that can completely contain the node being added
			while (!this.currentTreeNode.IsRoot && ((this.CurrentStartOffset == textRange.StartOffset) || ((this.CurrentEndOffset - 1 == textRange.StartOffset) || (this.CurrentEndOffset <= textRange.EndOffset)))) {
				// An ancestor that starts at the range start, whose last character is the range
				// start, or that ends at or before the range end cannot strictly contain the new
				// node. It is removed with its children kept. Removal leaves the walker on its
				// parent, so the loop tests the parent next.
				this.RemoveCurrentTreeNode(true);
			}

			// Walk up the tree some more if the parent cannot fully contain the node being added (remove tree nodes)
			this.MoveToOffset(textRange.EndOffset - 1);
			// Around the range's last character, nodes that start inside the range are removed
			// with their children kept, so no node straddles the new node's end.
			while (!this.currentTreeNode.IsRoot && ((this.CurrentStartOffset == textRange.EndOffset) || ((this.CurrentEndOffset - 1 == textRange.EndOffset) || (this.CurrentStartOffset >= textRange.StartOffset)))) {
				this.RemoveCurrentTreeNode(true);
			}

			// Determine where we are in relation to the current node
			this.MoveToOffset(textRange.StartOffset);
			
			// Create the new node
			var childTreeNode = new OutliningTreeNode(definition) {
				RelativeStartOffset = (textRange.StartOffset - this.currentBaseOffset - this.currentTreeNode.RelativeStartOffset),
				RelativeEndOffset = (textRange.EndOffset - this.currentBaseOffset - this.currentTreeNode.RelativeStartOffset)
			};
			
			// Add the node to the current node based on the current pending child index
			this.currentTreeNode.ChildNodes.Insert(this.pendingChildIndex++, childTreeNode);

			// Remove any child nodes that should be child nodes of this new node
			while (this.pendingChildIndex < this.currentTreeNode.ChildNodes.Count) {
				// Later siblings that start before the new node's end fall inside it, so they move
				// under it with offsets rebased to its start. Example: new node at 10 and sibling
				// at 14 gives 4.
				var nextChildNode = this.currentTreeNode.ChildNodes[this.pendingChildIndex];
				// Siblings are in start order, so the first one at or past the new end ends the
				// scan.
				if (nextChildNode.RelativeStartOffset >= childTreeNode.RelativeEndOffset)
					break;
				this.currentTreeNode.ChildNodes.RemoveAt(this.pendingChildIndex);
				nextChildNode.RelativeStartOffset -= childTreeNode.RelativeStartOffset;
				if (!nextChildNode.IsOpen)
					nextChildNode.RelativeEndOffset -= childTreeNode.RelativeStartOffset;
				childTreeNode.ChildNodes.Add(nextChildNode);
			}

			// Restore the walker to its original position
			this.MoveToOffset(textRange.StartOffset);

			// Notify the manager of the change
			this.manager.NotifyTagsChanged(new TextSnapshotRange(this.manager.Document.CurrentSnapshot, textRange));
			// Never returns false.
			return true;
		}

		/// <summary>
		/// Adds a child node for the specified start offset to the current instance.
		/// </summary>
		/// <param name="definition">The definition for the node to add.</param>
		/// <param name="startOffset">The node's start offset.</param>
		public void AddChildTreeNode(IOutliningNodeDefinition definition, int startOffset) {
			// The walker is not repositioned, so the caller must already have pendingChildIndex on
			// the insertion slot.
			OutliningTreeNode childTreeNode = new OutliningTreeNode(definition) {RelativeStartOffset = startOffset - this.currentBaseOffset - this.currentTreeNode.RelativeStartOffset};
			// Starts closed and zero-length because OpenCurrentTreeNode returns early on an open
			// node. Opening it pulls later peers inside.
			childTreeNode.RelativeEndOffset = childTreeNode.RelativeStartOffset;
			this.currentTreeNode.ChildNodes.Insert(this.pendingChildIndex, childTreeNode);
			this.manager.NotifyTagsChanged(new TextSnapshotRange(this.manager.Document.CurrentSnapshot, startOffset, startOffset));
			this.MoveToChildTreeNode(this.pendingChildIndex);
			this.OpenCurrentTreeNode();
		}

		/// <summary>
		/// Advances the walker to the specified offset.
		/// </summary>
		/// <param name="offset">The offset to which to advance the walker.</param>
		/// <returns>The actual offset to which the walker has advanced.</returns>
		public int AdvanceTo(int offset) {
			// At or past the document length the walker stays where it is.
			if (offset < this.manager.DocumentLength) {
				if (!this.CurrentContains(offset)) {
					// Climb until an ancestor contains the offset, stepping past each child that
					// is left. The root contains everything, so the climb ends.
					while (!this.currentTreeNode.IsRoot) {
						this.Pop();
						this.pendingChildIndex++;
						if (this.CurrentContains(offset))
							break;
					}
					// Only the pending child is tested, and at most one level is entered per call.
					if ((this.pendingChildIndex < this.currentTreeNode.ChildNodes.Count) && (this.ChildContains(this.pendingChildIndex, offset)))
						this.Push(this.currentTreeNode.ChildNodes[this.pendingChildIndex]);
				}
				else if ((this.pendingChildIndex < this.currentTreeNode.ChildNodes.Count) && (this.ChildContains(this.pendingChildIndex, offset)))
					this.Push(this.currentTreeNode.ChildNodes[this.pendingChildIndex]);
			}
			// Returns the next place where nesting changes: the start of the pending child, or the
			// last offset inside the current node.
			if (this.pendingChildIndex < this.currentTreeNode.ChildNodes.Count)
				return this.currentBaseOffset + this.currentTreeNode.RelativeStartOffset + this.currentTreeNode.ChildNodes[this.pendingChildIndex].RelativeStartOffset;
			else return this.currentBaseOffset + this.GetCurrentRelativeEndOffset() - 1;
		}

		/// <summary>
		/// Advances the walker to the next tree node.
		/// </summary>
		/// <param name="skipOverChildrenWhenCollapsed">if set to <c>true</c>, skips over children when the current node is collapsed; otherwise, advances directly to the first child node.</param>
		/// <returns>
		/// <see langword="true"/> if there is another tree node; otherwise, <see langword="false"/>.
		/// </returns>
		public bool AdvanceToNextTreeNode(bool skipOverChildrenWhenCollapsed) {
			// Pre-order walk: enter the next child unless the caller skips the children of a
			// collapsed node.
			if ((!skipOverChildrenWhenCollapsed || (!this.currentTreeNode.IsCollapsed))) {
				if (this.pendingChildIndex < this.currentTreeNode.ChildNodes.Count) {
					this.MoveToChildTreeNode(this.pendingChildIndex);
					return true;
				}
			}
			if (!this.currentTreeNode.IsRoot) {
				// Back up a level and step past the node just finished. Recursion depth is bounded
				// by nesting depth.
				this.Pop();
				this.pendingChildIndex++;
				return this.AdvanceToNextTreeNode(skipOverChildrenWhenCollapsed);
			}
			return false;
		}

		/// <summary>
		/// Clones the current instance and advances it to the specified child node.
		/// </summary>
		/// <param name="index">The zero-based index of the child node to move to.</param>
		/// <returns>A cloned instance of the current instance.</returns>
		public OutliningTreeWalker CloneToChildTreeNode(int index) {
			// An out-of-range index gives null rather than throwing.
			if (index < 0 || index >= this.currentTreeNode.ChildNodes.Count)
				return null;
			OutliningTreeWalker cloneWalker = new OutliningTreeWalker(this);
			// Set before Push so the clone's stack records this child's index.
			cloneWalker.pendingChildIndex = index;
			cloneWalker.Push(this.currentTreeNode.ChildNodes[index]);
			return cloneWalker;
		}

		/// <summary>
		/// Clones the current instance.
		/// </summary>
		/// <returns>A clone of the current instance.</returns>
		public OutliningTreeWalker CloneToCurrentTreeNode() {
			return new OutliningTreeWalker(this);
		}

		/// <summary>
		/// Clones the current instance and advances it to the parent node.
		/// </summary>
		/// <returns>A cloned instance of the current instance.</returns>
		public OutliningTreeWalker CloneToParentTreeNode() {
			if (this.currentTreeNode.IsRoot)
				return null;
			OutliningTreeWalker cloneWalker = new OutliningTreeWalker(this);
			cloneWalker.Pop();
			return cloneWalker;
		}

		/// <summary>
		/// Closes the current <see cref="OutliningTreeNode"/> at the specified offset.
		/// </summary>
		/// <param name="offset">The offset at which to close.</param>
		public void CloseCurrentTreeNode(int offset) {

			// Do not close the root node
			if (this.currentTreeNode.IsRoot)
				return;

			// In the parent's frame, the same frame as the node's RelativeStartOffset and
			// RelativeEndOffset.
			var relativeCloseOffset = offset - this.currentBaseOffset;
			// A zero-length or backward close is rejected before anything changes.
			if (this.currentTreeNode.RelativeStartOffset >= relativeCloseOffset)
				throw new ArgumentOutOfRangeException("offset", "The node cannot be closed at an end offset that occurs before the node's start offset.");

			// Set the current node's end offset
			var processPeers = (this.pendingChildIndex < this.currentTreeNode.ChildNodes.Count) && ((this.currentTreeNode.ChildNodes[this.currentTreeNode.ChildNodes.Count - 1].RelativeEndOffset == OutliningTreeNode.NoEndOffset) || (!(this.currentTreeNode.ChildNodes[this.currentTreeNode.ChildNodes.Count - 1].RelativeEndOffset + this.currentTreeNode.RelativeStartOffset < relativeCloseOffset)));
			// processPeers is fixed before the end is set. It is true when unvisited children
			// remain and the last child is open or reaches the close offset, so a child may lie
			// partly or wholly past the new end.
			this.currentTreeNode.RelativeEndOffset = relativeCloseOffset;

			if (processPeers) {
				// A clone does the rework so that this walker's own position survives for the Pop
				// below.
				OutliningTreeWalker closeWalker = this.CloneToCurrentTreeNode();
				// Overflow goes into the parent right after this node (its saved index + 1). The
				// delta is this node's start, which converts its frame to the parent's.
				closeWalker.CloseCurrentTreeNodeCore(this.stateStack[0].TreeNode, this.stateStack[0].PendingChildIndex + 1, this.currentTreeNode.RelativeStartOffset, relativeCloseOffset);
			}

			// Notify the manager of the change
			this.manager.NotifyTagsChanged(new TextSnapshotRange(this.manager.Document.CurrentSnapshot, offset, offset));

			// Move the instance back to the parent (which might be the root)
			this.Pop();
			// Leaves the walker on the parent, past the closed node.
			this.pendingChildIndex++;
		}

		/// <summary>
		/// Gets the current end offset.
		/// </summary>
		/// <value>The current end offset in the source code.</value>
		public int CurrentEndOffset {
			get { return this.currentBaseOffset + this.GetCurrentRelativeEndOffset(); }
		}

		/// <summary>
		/// Gets the <see cref="TextSnapshotRange"/> of the current node.
		/// </summary>
		/// <value>The <see cref="TextSnapshotRange"/> of the current node.</value>
		public TextSnapshotRange CurrentSnapshotRange {
			get { return new TextSnapshotRange(this.manager.Document.CurrentSnapshot, this.CurrentStartOffset, this.CurrentEndOffset); }
		}

		/// <summary>
		/// Gets the current start offset.
		/// </summary>
		/// <value>The current start offset in the source code.</value>
		public int CurrentStartOffset {
			get { return this.currentBaseOffset + this.currentTreeNode.RelativeStartOffset; }
		}
		
		/// <summary>
		/// Gets the current <see cref="OutliningTreeNode"/>.
		/// </summary>
		/// <value>The current <see cref="OutliningTreeNode"/>.</value>
		public OutliningTreeNode CurrentTreeNode {
			get { return this.currentTreeNode; }
		}

		/// <summary>
		/// Searches the children of the current node for a node that contains the specified offset.
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <returns>The index of the child node found or a bitwise complement of the last checked child node if a child node was not found.</returns>
		public int FindChild(int offset) {

			// Convert the specified offset to a relative value
			var relativeOffset = offset - this.currentBaseOffset - this.currentTreeNode.RelativeStartOffset;

			// Preform a binary search through the current node's children
			var low = 0;
			// Binary search assumes children sorted by start and not overlapping. Example: for
			// [5,10) and [20,30), offset 15 returns ~1 (−2), the slot a node at 15 would take.
			// With no children it returns −1, which is ~0.
			var high = currentTreeNode.ChildNodes.Count - 1;
			while (low <= high) {
				var mid = (low + high) / 2;

				// Found it
				if ((relativeOffset >= currentTreeNode.ChildNodes[mid].RelativeStartOffset) && (relativeOffset < this.GetChildRelativeEndOffset(mid)))
					return mid;

				// Offset is before this node
				if (relativeOffset < currentTreeNode.ChildNodes[mid].RelativeStartOffset)
					high = mid - 1;

				// Offset is after this node
				else low = mid + 1;
			}
			
			// Didn't find it; return an index of the last node checked or bitwise complement of next index if we're sitting at the end of one of the child nodes
			if (high >= 0) {
				if (relativeOffset < currentTreeNode.ChildNodes[high].RelativeStartOffset)
					return ~high;
				return ~(high + 1);
			}
			return -1;
		}

		/// <summary>
		/// Gets a reference to the <see cref="OutliningManager"/> that owns this instance.
		/// </summary>
		/// <value>A reference to the <see cref="OutliningManager"/> that owns this instance.</value>
		public OutliningManager Manager {
			get { return this.manager; }
		}

		/// <summary>
		/// Moves the the tree node (current or child) that contains the specified offset.
		/// </summary>
		/// <param name="offset">The offset.</param>
		public void MoveToOffset(int offset) {
			
			// Clear the state and set root as the current node
			this.ResetToRoot();

			// Handle the special case of the end offset
			if (offset == this.manager.DocumentLength) {

				// Continue to move down the last branch
				while ((this.currentTreeNode.ChildNodes.Count > 0) && (this.currentTreeNode.ChildNodes[this.currentTreeNode.ChildNodes.Count - 1].IsOpen))
					this.MoveToChildTreeNode(this.currentTreeNode.ChildNodes.Count - 1);

				// Snap to the last node's peer index
				this.pendingChildIndex = this.currentTreeNode.ChildNodes.Count;
				return;
			}
				
			// Go down the tree collecting the path to the offset
			int childIndex;
			// Descend while a child contains the offset. On failure FindChild's complement becomes
			// the slot in the deepest node reached. At the document length no half-open range
			// matches, so the branch above follows open last children instead.
			while ((childIndex = this.FindChild(offset)) >= 0) {
				this.pendingChildIndex = childIndex;
				this.Push(this.currentTreeNode.ChildNodes[this.pendingChildIndex]);
			}
			this.pendingChildIndex = ~childIndex;
		}
		
		/// <summary>
		/// Moves to the child tree node at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index of the child node to move to.</param>
		public void MoveToChildTreeNode(int index) {
			// An out-of-range index leaves the walker unchanged.
			if ((index >= 0) && (index < this.currentTreeNode.ChildNodes.Count)) {
				this.pendingChildIndex = index;
				this.Push(this.currentTreeNode.ChildNodes[index]);
			}
		}
		
		/// <summary>
		/// Moves the current instance to the parent tree node.
		/// </summary>
		public void MoveToParentTreeNode() {
			if (!this.currentTreeNode.IsRoot)
				this.Pop();
		}
		
		/// <summary>
		/// Gets the nesting depth of the current node.
		/// </summary>
		/// <value>The nesting depth of the current node.</value>
		public int NestingDepth {
			get {
				// The root is depth 0.
				if (this.stateStack == null)
					return 0;
				return this.stateStack.Count;
			}
		}
		
		/// <summary>
		/// Opens the current <see cref="OutliningTreeNode"/>.
		/// </summary>
		/// <remarks>
		/// This method can be used to reopen a previously logically closed tag.  It does not validate whether the source code is structurally valid.
		/// If moving the close tag resulted in a mismatched nesting order then node that were previously children may need to be moved.  This
		/// method does move those mismatched nodes.
		/// </remarks>
		public void OpenCurrentTreeNode() {
			
			// Do not open the root node
			if (this.currentTreeNode.IsRoot || this.currentTreeNode.IsOpen)
				return;

			// Set the current node's end offset
			var oldEndOffset = this.CurrentEndOffset;
			this.currentTreeNode.RelativeEndOffset = OutliningTreeNode.NoEndOffset;

			// The node is not the root, so a parent was pushed. Its saved index is this node's, so
			// +1 is the first later peer.
			var parentTreeNode = this.stateStack[0].TreeNode;
			var childPeerIndex = this.stateStack[0].PendingChildIndex + 1;

			// Don't process child peer nodes if there aren't any, last peer node is closed, or this is the last peer node
			if (childPeerIndex < parentTreeNode.ChildNodes.Count) {

				// Find a leaf node at the specified offset
				OutliningTreeNode leafTreeNode = this.currentTreeNode;
				// Later peers now fall inside the deepest node reached through open last children.
				// The delta converts from the parent's frame to that node's frame. Example: this
				// node at 10 with no open last child and a peer at 30 gives 20.
				int relativePositionDelta = -leafTreeNode.RelativeStartOffset;
				while ((leafTreeNode.ChildNodes.Count > 0) && (leafTreeNode.ChildNodes[leafTreeNode.ChildNodes.Count - 1].IsOpen)) {
					leafTreeNode = leafTreeNode.ChildNodes[leafTreeNode.ChildNodes.Count - 1];
					relativePositionDelta -= leafTreeNode.RelativeStartOffset;
				}

				// Move some of the child peer nodes to overlap the open node based on provided offset
				while (childPeerIndex < parentTreeNode.ChildNodes.Count) {
					var childTreeNode = parentTreeNode.ChildNodes[childPeerIndex];
					// Every later peer leaves the parent. Only those starting after the leaf's
					// start are re-added; the others are dropped with their subtrees.
					parentTreeNode.ChildNodes.RemoveAt(childPeerIndex);

					childTreeNode.RelativeStartOffset += relativePositionDelta;
					if (childTreeNode.RelativeStartOffset > 0) {
						if (!childTreeNode.IsOpen)
							childTreeNode.RelativeEndOffset += relativePositionDelta;
						leafTreeNode.ChildNodes.Add(childTreeNode);
					}
				}
			}

			// Notify the manager of the change
			this.manager.NotifyTagsChanged(new TextSnapshotRange(this.manager.Document.CurrentSnapshot, oldEndOffset, this.CurrentEndOffset));
		}

		/// <summary>
		/// Removes the current tree node from the owning tree of the instance.
		/// </summary>
		/// <param name="keepDescendants">if set to <c>true</c> the descendants of the current node are kept and re-added to the owning tree of the instance.</param>
		[SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
		public void RemoveCurrentTreeNode(bool keepDescendants) {
			
			// Do not remove the root node
			if (this.currentTreeNode.IsRoot)
				return;

			OutliningTreeNode oldTreeNode = this.currentTreeNode;
			// The range is read before Pop, while the walker still sits on the node.
			this.manager.NotifyTagsChanged(this.CurrentSnapshotRange);

			// Remove the node
			this.Pop();
			if (this.pendingChildIndex < this.currentTreeNode.ChildNodes.Count) {
				// Pop restored pendingChildIndex to the removed node's index. Afterwards it points
				// at the first promoted child or the next peer, which callers use instead of
				// incrementing.
				int insertIndex = this.pendingChildIndex;
				this.currentTreeNode.ChildNodes.RemoveAt(insertIndex);

				// Transfer the child nodes to the original parent
				if (keepDescendants) {
					foreach (OutliningTreeNode childTreeNode in oldTreeNode.ChildNodes) {
						// Rebased into the parent's frame and inserted where the removed node was,
						// so start order holds.
						childTreeNode.RelativeStartOffset += oldTreeNode.RelativeStartOffset;
						if (!childTreeNode.IsOpen)
							childTreeNode.RelativeEndOffset += oldTreeNode.RelativeStartOffset;
						this.currentTreeNode.ChildNodes.Insert(insertIndex++, childTreeNode);
					}
				}
			}
		}
		
		/// <summary>
		/// Resets the instance to the root tree node.
		/// </summary>
		public void ResetToRoot() {
			this.currentBaseOffset = 0;
			this.pendingChildIndex = 0;
			if ((this.stateStack != null) && (this.stateStack.Count > 0)) {
				// The root is the last stack entry. If nothing was pushed, currentTreeNode is left
				// as it is.
				this.currentTreeNode = this.stateStack[this.stateStack.Count - 1].TreeNode;
				this.stateStack.Clear();
			}
		}
		
		/// <summary>
		/// Updates the current tree walker due to a deletion.
		/// </summary>
		/// <param name="deletionStartOffset">The start offset of the deletion.</param>
		/// <param name="length">The length of the deleted text.</param>
		/// <returns>
		/// The end offset of the removed nodes.
		/// </returns>
		public int UpdateForDeletion(int deletionStartOffset, int length) {

			// Move to the specified offset
			int result = deletionStartOffset;
			// Nodes that lie wholly before the deletion are never visited.
			this.MoveToOffset(deletionStartOffset);

			// If collapsed, make sure it's not expandable, since something within could have been modified
			if (!this.currentTreeNode.IsRoot && this.currentTreeNode.IsCollapsed)
				this.manager.UpdateTreeNodeIsCollapsed(this, false);

			// If the offset is at the start offset of this node, remove this node since its starting offset will be deleted
			if (!this.currentTreeNode.IsRoot && (deletionStartOffset == this.CurrentStartOffset)) {
				// The result grows to the end of each removed node; without removals it stays at
				// deletionStartOffset.
				result = Math.Max(result, this.CurrentEndOffset);
				this.RemoveCurrentTreeNode(true);
			}

			// Determine if this node has any child nodes
			if (this.pendingChildIndex < this.currentTreeNode.ChildNodes.Count) {
				// The walk enters the first child after the deletion start. Ancestors are
				// evaluated later as the walk climbs back out through them.
				this.MoveToChildTreeNode(this.pendingChildIndex);
			}

			// Example: deleting 5 at 10 gives an end of 15. A node at 20–40 shifts to 15–35. One
			// at 12–18 loses its start and is removed, keeping its children. One at 5–30 shrinks
			// to 5–25.
			var deletionEndOffset = deletionStartOffset + length;
			while (!this.currentTreeNode.IsRoot) {
				// nodeAlreadyMoved means a removal has already popped to the parent with
				// pendingChildIndex on the freed slot, so there is no further pop or increment.
				// nodeWasAccounted without a move means this node's children still need visiting.
				var nodeWasAccounted = false;
				var nodeAlreadyMoved = false;

				// Check if the deletion start offset is at or before this node's start offset
				if (deletionStartOffset <= this.CurrentStartOffset) {

					// Check if the deletion encompasses this node entirely
					if (deletionEndOffset > this.CurrentStartOffset) {

						// Because existing code removes current node regardless, don't bother deleting the removed tag name too
						result = Math.Max(result, this.CurrentEndOffset);

						// Determine if we're closing the existing node with this deletion
						if (deletionEndOffset < this.CurrentEndOffset) {
							// The deletion ends inside the node, so its children may survive.
							this.RemoveCurrentTreeNode(true);
							nodeAlreadyMoved = true;
						}
						else {
							// The deletion covers the whole span, children included.
							this.RemoveCurrentTreeNode(false);
							nodeAlreadyMoved = true;
						}
						nodeWasAccounted = true;
					}
					// This node does not encompass complete entirely (since it starts after the deletion start offset), so simply offset this node
					else {
						// This also applies when the deletion ends exactly at the node's start.
						// Children are relative to the node and follow without being visited.
						this.currentTreeNode.RelativeStartOffset -= length;
						if (!this.currentTreeNode.IsOpen)
							this.currentTreeNode.RelativeEndOffset -= length;
					}
				}
				// The deletion doesn't encompass this node (since it starts within this node but ends outside), so just offset the end offset (if node is closed), and don't offset the node's starting offset
				else if (deletionEndOffset < this.CurrentEndOffset) {
					// An open node has no stored end; it shrinks with whichever ancestor supplies
					// it.
					if (!this.currentTreeNode.IsOpen)
						this.currentTreeNode.RelativeEndOffset -= length;
					nodeWasAccounted = true;
				}
				// The deletion is entirely within the content of this node, so open up the node (if it's currently closed)
				else {
					// The deletion reaches or passes this node's end. Opening can pull later peers
					// under the node, and the step below then walks into them.
					if (this.manager.ActiveMode == OutliningMode.Automatic) {
						this.OpenCurrentTreeNode();
						nodeWasAccounted = true;
					}
					// Remove the node
					else {
						result = Math.Max(result, this.CurrentEndOffset);
						this.RemoveCurrentTreeNode(true);
						nodeAlreadyMoved = true;
						nodeWasAccounted = true;
					}
				}

				// We're done with this node
				if (nodeWasAccounted && (this.pendingChildIndex < this.currentTreeNode.ChildNodes.Count))
					this.MoveToChildTreeNode(this.pendingChildIndex);
				else {

					// Pop back to the parent-level when entering a child node
					if (!nodeAlreadyMoved || !nodeWasAccounted)
						this.Pop();

					// Increment past the child node that either was accounted for or was removed (removed nodes are shifted down)
					if (!nodeAlreadyMoved)
						this.pendingChildIndex++;

					// Move to the peer if there is one
					if (this.pendingChildIndex < this.currentTreeNode.ChildNodes.Count)
						this.MoveToChildTreeNode(this.pendingChildIndex);
				}
			}

			return result;
		}

		/// <summary>
		/// Updates the current tree walker due to an insertion.
		/// </summary>
		/// <param name="insertionOffset">The insertion offset.</param>
		/// <param name="length">The length of the inserted text.</param>
		public void UpdateForInsertion(int insertionOffset, int length) {

			// Move to the specified offset
			this.MoveToOffset(insertionOffset);

			// If collapsed, make sure it's not expandable, since something within could have been modified
			if (!this.currentTreeNode.IsRoot && this.currentTreeNode.IsCollapsed && (insertionOffset > this.CurrentStartOffset))
				this.manager.UpdateTreeNodeIsCollapsed(this, false);
			
			// Find the first child node that ends after the insertion offset
			if ((insertionOffset >= this.CurrentStartOffset) && (this.pendingChildIndex < this.currentTreeNode.ChildNodes.Count))
				this.MoveToChildTreeNode(this.pendingChildIndex);

			// Example: inserting 3 at 15. A node at 10–20 grows to 10–23, and one starting at 15
			// or later shifts by 3. An insertion at a node's start moves the node rather than
			// growing it.
			while (!this.currentTreeNode.IsRoot) {

				// Offset this node
				if (insertionOffset <= this.CurrentStartOffset) {
					// Shifting the start moves the whole subtree, so children of shifted nodes are
					// never visited.
					this.currentTreeNode.RelativeStartOffset += length;
					if (!this.currentTreeNode.IsOpen)
						this.currentTreeNode.RelativeEndOffset += length;
				}
				else if (!this.currentTreeNode.IsOpen)
					this.currentTreeNode.RelativeEndOffset += length;

				// Move to the next node
				this.Pop();
				// With no peer left, the loop next evaluates the parent, so every ancestor holding
				// the insertion gets its end extended once.
				this.pendingChildIndex++;
				if (this.pendingChildIndex < this.currentTreeNode.ChildNodes.Count)
					this.MoveToChildTreeNode(this.pendingChildIndex);
			}
		}
	}
}
