using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining.Implementation {
	/// <summary>
	/// Represents a tree node in an <see cref="OutliningTreeWalker"/>.
	/// </summary>
	internal class OutliningTreeNode {

		/// <summary>
		/// Stored together in one FlagManager field, so each value must stay a distinct bit;
		/// GetFlag tests by mask.
		/// </summary>
		[Flags]
		private enum Flags {
			None = 0,
			IsRoot = 0x1,
			IsCollapsed = 0x2,
		}
		
		/// <summary>
		/// Stored in relativeEndOffset to mark an open node, which has no end of its own. The
		/// walker gives it the end of the nearest closed ancestor, or else the document length.
		/// </summary>
		internal const int NoEndOffset = -1;

		/// <summary>
		/// Kept in ascending start order without overlaps, because the walker's binary search and
		/// insertion slots depend on it. Capacity zero means a leaf allocates no backing array
		/// until a child is added.
		/// </summary>
		private List<OutliningTreeNode> childNodes = new List<OutliningTreeNode>(0);
		private IOutliningNodeDefinition definition;
		private FlagManager flags = new FlagManager();
		/// <summary>
		/// New nodes start open, so a closed end has to be set explicitly.
		/// </summary>
		private int relativeEndOffset = NoEndOffset;
		/// <summary>
		/// Relative to the parent's start, so changing it moves the whole subtree without touching
		/// any descendant.
		/// </summary>
		private int relativeStartOffset;

		// Inner classes

		private class FlagManager {
			private Flags flags;

			internal bool GetFlag(Flags flag) {
				// True only when every bit of flag is set, which matters if a combined value is
				// passed.
				return ((this.flags & flag) == flag);
			}

			internal void SetFlag(Flags flag, bool value) {
				if (value) this.flags |= flag;
				else this.flags &= ~flag;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OutliningTreeNode"/> class.
		/// </summary>
		/// <param name="definition">The <see cref="IOutliningNodeDefinition"/> this tree node represents.</param>
		public OutliningTreeNode(IOutliningNodeDefinition definition) {
			this.definition = definition;
		}

		/// <summary>
		/// Gets the child <see cref="OutliningTreeNode"/> instances for this instance.
		/// </summary>
		/// <value>The child <see cref="OutliningTreeNode"/> instances for this instance.</value>
		public IList<OutliningTreeNode> ChildNodes {
			get { return this.childNodes; }
		}
		
		/// <summary>
		/// Gets the <see cref="IOutliningNodeDefinition"/> this tree node represents.
		/// </summary>
		/// <value>The <see cref="IOutliningNodeDefinition"/> this tree node represents.</value>
		public IOutliningNodeDefinition Definition {
			get { return this.definition; }
		}

		/// <summary>
		/// Gets a value indicating whether this <see cref="OutliningTreeNode"/> instance is collapsed.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the <see cref="OutliningTreeNode"/> instance is logically collapsed in the source code; otherwise, <see langword="false"/>.
		/// </value>
		public bool IsCollapsed {
			get {
				return this.flags.GetFlag(Flags.IsCollapsed);
			}
			set {
				this.flags.SetFlag(Flags.IsCollapsed, value);
			}
		}

		/// <summary>
		/// Gets a value indicating whether this <see cref="OutliningTreeNode"/> instance is open (i.e. has no end offset).
		/// </summary>
		/// <value><see langword="true"/> if the <see cref="OutliningTreeNode"/> instance is open; otherwise, <see langword="false"/>.</value>
		public bool IsOpen {
			get {
				return (this.relativeEndOffset == NoEndOffset);
			}
		}

		/// <summary>
		/// Gets a value indicating whether this <see cref="OutliningTreeNode"/> instance represents the root node.
		/// </summary>
		/// <value><see langword="true"/> if the <see cref="OutliningTreeNode"/> instance represents the root node; otherwise, <see langword="false"/>.</value>
		public bool IsRoot {
			get {
				return this.flags.GetFlag(Flags.IsRoot);
			}
			set {
				this.flags.SetFlag(Flags.IsRoot, value);
			}
		}
		
		/// <summary>
		/// Gets or sets the relative end offset for this object.
		/// </summary>
		/// <value>The relative end offset in the source code for this object, if it is closed; otherwise, <see cref="NoEndOffset"/> to indicate the node is open.</value>
		/// <remarks>This offset is relative to the start offset of the parent node.</remarks>
		public int RelativeEndOffset {
			get {
				return this.relativeEndOffset;
			}
			set {
				this.relativeEndOffset = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the relative start offset for this object.
		/// </summary>
		/// <value>The relative start offset in the source code for this object.</value>
		/// <remarks>This offset is relative to the start offset of the parent node.</remarks>
		public int RelativeStartOffset {
			get {
				return this.relativeStartOffset;
			}
			set {
				this.relativeStartOffset = value;
			}
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString() {
			// Reads definition.Key, so this needs a non-null definition.
			return "OutliningTreeNode[Key=" + this.definition.Key + ", IsCollapsed=" + this.IsCollapsed + "]";
		}
	}
}
