using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace QuaneniaSoftware.Text.Parsing.Implementation {

	/// <summary>
	/// Provides the base implementation of a node in an abstract syntax tree (AST).
	/// </summary>
	/// <remarks>
	/// The children of a node are the nodes added through <see cref="Children"/>, followed by the nodes that derived
	/// classes yield from their <see cref="GetChildrenEnumerator"/> override (usually the values of their node properties).
	/// </remarks>
	public abstract class AstNodeBase : IAstNode {

		private List<IAstNode> addedChildren;
		private ChildCollection children;
		private string value;

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region NESTED TYPES
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// The list view of the children of a node: reads go through the node's children enumerator, writes change the
		/// list of added children, which the enumerator yields first.
		/// </summary>
		private sealed class ChildCollection : IList<IAstNode> {

			private AstNodeBase owner;

			internal ChildCollection(AstNodeBase owner) {
				this.owner = owner;
			}

			private List<IAstNode> Added {
				get {
					if (owner.addedChildren == null)
						owner.addedChildren = new List<IAstNode>();
					return owner.addedChildren;
				}
			}

			public int Count {
				get {
					int count = 0;
					IEnumerator<IAstNode> enumerator = owner.GetChildrenEnumerator();
					if (enumerator != null) {
						while (enumerator.MoveNext())
							count++;
					}
					return count;
				}
			}

			public bool IsReadOnly {
				get { return false; }
			}

			public IAstNode this[int index] {
				get {
					if (index >= 0) {
						int current = 0;
						IEnumerator<IAstNode> enumerator = owner.GetChildrenEnumerator();
						if (enumerator != null) {
							while (enumerator.MoveNext()) {
								if (current++ == index)
									return enumerator.Current;
							}
						}
					}
					throw new ArgumentOutOfRangeException("index");
				}
				set {
					// Only added children have a slot that can be replaced; the others are node properties.
					if ((index < 0) || (index >= this.Added.Count))
						throw new NotSupportedException();
					this.Added[index] = value;
				}
			}

			public void Add(IAstNode item) {
				this.Added.Add(item);
			}

			public void Clear() {
				if (owner.addedChildren != null)
					owner.addedChildren.Clear();
			}

			public bool Contains(IAstNode item) {
				return (this.IndexOf(item) != -1);
			}

			public void CopyTo(IAstNode[] array, int arrayIndex) {
				if (array == null)
					throw new ArgumentNullException("array");
				foreach (IAstNode node in this)
					array[arrayIndex++] = node;
			}

			public IEnumerator<IAstNode> GetEnumerator() {
				IEnumerator<IAstNode> enumerator = owner.GetChildrenEnumerator();
				if (enumerator != null) {
					while (enumerator.MoveNext())
						yield return enumerator.Current;
				}
			}

			IEnumerator IEnumerable.GetEnumerator() {
				return this.GetEnumerator();
			}

			public int IndexOf(IAstNode item) {
				int index = 0;
				foreach (IAstNode node in this) {
					if (object.Equals(node, item))
						return index;
					index++;
				}
				return -1;
			}

			public void Insert(int index, IAstNode item) {
				if ((index < 0) || (index > this.Added.Count))
					throw new NotSupportedException();
				this.Added.Insert(index, item);
			}

			public bool Remove(IAstNode item) {
				return ((owner.addedChildren != null) && (owner.addedChildren.Remove(item)));
			}

			public void RemoveAt(int index) {
				if ((index < 0) || (index >= this.Added.Count))
					throw new NotSupportedException();
				this.Added.RemoveAt(index);
			}

		}

		#endregion

		/////////////////////////////////////////////////////////////////////////////////////////////////////
		#region PUBLIC PROCEDURES
		/////////////////////////////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Gets the list of child nodes.
		/// </summary>
		/// <value>The list of child nodes.</value>
		/// <remarks>
		/// Nodes added to this list come first; the nodes yielded by derived classes follow them and cannot be
		/// replaced or removed through the list.
		/// </remarks>
		public IList<IAstNode> Children {
			get {
				if (children == null)
					children = new ChildCollection(this);
				return children;
			}
		}

		/// <summary>
		/// Returns whether the node contains the specified offset.
		/// </summary>
		/// <param name="snapshotOffset">The <see cref="TextSnapshotOffset"/> to examine.</param>
		/// <returns><c>true</c> if the node's range contains the offset (both ends included); otherwise, <c>false</c>.</returns>
		public bool Contains(TextSnapshotOffset snapshotOffset) {
			return this.Contains(snapshotOffset.Offset);
		}

		/// <summary>
		/// Returns whether the node contains the specified offset.
		/// </summary>
		/// <param name="offset">The offset to examine.</param>
		/// <returns><c>true</c> if the node's range contains the offset (both ends included); otherwise, <c>false</c>.</returns>
		private bool Contains(int offset) {
			return (this.StartOffset.HasValue) && (this.EndOffset.HasValue) && (offset >= this.StartOffset.Value) && (offset <= this.EndOffset.Value);
		}

		/// <summary>
		/// Gets or sets the end offset of the node, if known.
		/// </summary>
		/// <value>The end offset of the node, if known.</value>
		public int? EndOffset { get; set; }

		/// <summary>
		/// Returns the first direct child node that contains the specified offset.
		/// </summary>
		/// <param name="offset">The offset to examine.</param>
		/// <returns>The child node that contains the offset, if any; otherwise, <see langword="null"/>.</returns>
		public IAstNode FindChildNode(int offset) {
			IEnumerator<IAstNode> enumerator = this.GetChildrenEnumerator();
			if (enumerator != null) {
				while (enumerator.MoveNext()) {
					IAstNode child = enumerator.Current;
					if ((child != null) && (child.StartOffset.HasValue) && (child.EndOffset.HasValue) &&
						(offset >= child.StartOffset.Value) && (offset <= child.EndOffset.Value))
						return child;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the deepest descendant node that contains the specified offset.
		/// </summary>
		/// <param name="offset">The offset to examine.</param>
		/// <returns>The deepest descendant node that contains the offset, if any; otherwise, <see langword="null"/>.</returns>
		public IAstNode FindDescendantNode(int offset) {
			IAstNode child = this.FindChildNode(offset);
			if (child == null)
				return null;
			return child.FindDescendantNode(offset) ?? child;
		}

		/// <summary>
		/// Returns the deepest descendant node that contains the specified offset.
		/// </summary>
		/// <param name="snapshotOffset">The <see cref="TextSnapshotOffset"/> to examine.</param>
		/// <returns>The deepest descendant node that contains the offset, if any; otherwise, <see langword="null"/>.</returns>
		public IAstNode FindDescendantNode(TextSnapshotOffset snapshotOffset) {
			return this.FindDescendantNode(snapshotOffset.Offset);
		}

		/// <summary>
		/// Returns an enumerator of the child nodes.
		/// </summary>
		/// <returns>An enumerator of the child nodes.</returns>
		/// <remarks>
		/// Derived classes that hold child nodes in properties override this method, yield the base enumerator's nodes
		/// first and then their own non-null property nodes.
		/// </remarks>
		protected virtual IEnumerator<IAstNode> GetChildrenEnumerator() {
			if (addedChildren != null) {
				foreach (IAstNode child in addedChildren.ToArray())
					yield return child;
			}
		}

		/// <summary>
		/// Gets whether the node has any children.
		/// </summary>
		/// <value><c>true</c> if the node has any children; otherwise, <c>false</c>.</value>
		public bool HasChildren {
			get {
				IEnumerator<IAstNode> enumerator = this.GetChildrenEnumerator();
				return (enumerator != null) && (enumerator.MoveNext());
			}
		}

		/// <summary>
		/// Gets the ID that identifies the type of the node.
		/// </summary>
		/// <value>The ID that identifies the type of the node.</value>
		public abstract int Id { get; }

		/// <summary>
		/// Gets the length of the text range covered by the node; zero when an offset is unknown.
		/// </summary>
		/// <value>The length of the text range covered by the node.</value>
		public int Length {
			get {
				if ((this.StartOffset.HasValue) && (this.EndOffset.HasValue))
					return this.EndOffset.Value - this.StartOffset.Value;
				return 0;
			}
		}

		/// <summary>
		/// Gets or sets the parent node.
		/// </summary>
		/// <value>The parent node.</value>
		public IAstNode Parent { get; set; }

		/// <summary>
		/// Gets or sets the start offset of the node, if known.
		/// </summary>
		/// <value>The start offset of the node, if known.</value>
		public int? StartOffset { get; set; }

		/// <summary>
		/// Returns a string that describes the node and its descendants, one node per line, each indented by one tab
		/// per level.
		/// </summary>
		/// <param name="indentLevel">The indent level of this node.</param>
		/// <returns>A string that describes the node and its descendants.</returns>
		public string ToTreeString(int indentLevel) {
			StringBuilder result = new StringBuilder();
			result.Append('\t', Math.Max(0, indentLevel));
			result.Append(this.Value ?? this.GetType().Name);
			result.AppendFormat(CultureInfo.InvariantCulture, "[{0}-{1}]", this.StartOffset, this.EndOffset);
			result.AppendLine();

			IEnumerator<IAstNode> enumerator = this.GetChildrenEnumerator();
			if (enumerator != null) {
				while (enumerator.MoveNext()) {
					if (enumerator.Current != null)
						result.Append(enumerator.Current.ToTreeString(indentLevel + 1));
				}
			}
			return result.ToString();
		}

		/// <summary>
		/// Gets or sets the text value of the node, if the node represents a single point (such as an identifier).
		/// </summary>
		/// <value>The text value of the node.</value>
		public virtual string Value {
			get {
				return value;
			}
			set {
				this.value = value;
			}
		}

		#endregion

	}

}
