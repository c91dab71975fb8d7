namespace QuaneniaSoftware.Text.Undo.Implementation {

	using System;
	using System.Collections;
	using System.Collections.Generic;

	/// <summary>
	/// Represents a stack of <see cref="IUndoableTextChange"/> instances with a capacity; when the
	/// stack is full, pushing drops the change at the bottom.
	/// </summary>
	internal class UndoableTextChangeStack : IUndoableTextChangeStack {

		private int capacity;
		private List<IUndoableTextChange> changes = new List<IUndoableTextChange>();	// Bottom first
		private Func<IUndoableTextChange, bool> isSavePoint;

		/// <summary>
		/// Occurs when the capacity of the stack changes.
		/// </summary>
		public event EventHandler CapacityChanged;

		/// <summary>
		/// Occurs when the stack has changed.
		/// </summary>
		public event EventHandler StackChanged;

		/// <summary>
		/// Initializes a new instance of the <see cref="UndoableTextChangeStack"/> class.
		/// </summary>
		/// <param name="capacity">The maximum number of changes.</param>
		/// <param name="isSavePoint">Returns whether the change on top of the stack, or <c>null</c> for an empty stack, is at the save point.</param>
		public UndoableTextChangeStack(int capacity, Func<IUndoableTextChange, bool> isSavePoint) {
			this.capacity = capacity;
			this.isSavePoint = isSavePoint;
		}

		/// <summary>
		/// Gets or sets the maximum number of text changes that will be stored at one time; lowering
		/// it drops changes from the bottom.
		/// </summary>
		public int Capacity {
			get { return this.capacity; }
			set {
				if (this.capacity != value) {
					this.capacity = value;
					bool trimmed = this.Trim();
					EventHandler handler = this.CapacityChanged;
					if (handler != null)
						handler(this, EventArgs.Empty);
					if (trimmed)
						this.OnStackChanged();
				}
			}
		}

		/// <summary>
		/// Removes every change.
		/// </summary>
		internal void Clear() {
			if (this.changes.Count > 0) {
				this.changes.Clear();
				this.OnStackChanged();
			}
		}

		/// <summary>
		/// Determines whether an <see cref="IUndoableTextChange"/> is in the stack.
		/// </summary>
		public bool Contains(IUndoableTextChange textChange) {
			return this.changes.Contains(textChange);
		}

		/// <summary>
		/// Copies the text changes, from the top down, to an array.
		/// </summary>
		public void CopyTo(IUndoableTextChange[] array, int arrayIndex) {
			if (array == null)
				throw new ArgumentNullException("array");
			if (array.Length - arrayIndex < this.changes.Count)
				throw new ArgumentException("The array is too small.");
			for (int index = 0; index < this.changes.Count; index++)
				array[arrayIndex + index] = this.GetTextChange(index);
		}

		/// <summary>
		/// Gets the number of text changes in the stack.
		/// </summary>
		public int Count {
			get { return this.changes.Count; }
		}

		/// <summary>
		/// Returns an enumerator over the changes, from the top down.
		/// </summary>
		public IEnumerator<IUndoableTextChange> GetEnumerator() {
			for (int index = this.changes.Count - 1; index >= 0; index--)
				yield return this.changes[index];
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return this.GetEnumerator();
		}

		/// <summary>
		/// Returns the text change at the specified index, where 0 is the top of the stack.
		/// </summary>
		public IUndoableTextChange GetTextChange(int index) {
			return this.changes[this.changes.Count - 1 - index];
		}

		/// <summary>
		/// Returns the index of a text change, where 0 is the top of the stack.
		/// </summary>
		public int IndexOf(IUndoableTextChange textChange) {
			int index = this.changes.LastIndexOf(textChange);
			return (index != -1) ? this.changes.Count - 1 - index : -1;
		}

		/// <summary>
		/// Gets whether the top of the stack is at the save point.
		/// </summary>
		public bool IsAtSavePoint {
			get { return this.isSavePoint(this.Peek()); }
		}

		/// <summary>
		/// Raises <see cref="StackChanged"/>.
		/// </summary>
		private void OnStackChanged() {
			EventHandler handler = this.StackChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// Returns the change on top of the stack, or <c>null</c>.
		/// </summary>
		internal IUndoableTextChange Peek() {
			return (this.changes.Count > 0) ? this.changes[this.changes.Count - 1] : null;
		}

		/// <summary>
		/// Removes and returns the change on top of the stack, or returns <c>null</c>.
		/// </summary>
		internal IUndoableTextChange Pop() {
			IUndoableTextChange change = this.Peek();
			if (change != null) {
				this.changes.RemoveAt(this.changes.Count - 1);
				this.OnStackChanged();
			}
			return change;
		}

		/// <summary>
		/// Pushes a change, dropping the bottom change when the stack is full.
		/// </summary>
		/// <param name="change">The change.</param>
		internal void Push(IUndoableTextChange change) {
			this.changes.Add(change);
			this.Trim();
			this.OnStackChanged();
		}

		/// <summary>
		/// Drops changes from the bottom until the stack fits its capacity.
		/// </summary>
		/// <returns><c>true</c> if changes were dropped; otherwise, <c>false</c>.</returns>
		private bool Trim() {
			int excess = this.changes.Count - this.capacity;
			if (excess <= 0)
				return false;
			this.changes.RemoveRange(0, excess);
			return true;
		}
	}
}
