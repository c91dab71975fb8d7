namespace QuaneniaSoftware.Text.Undo
{
	using QuaneniaSoftware.Compatibility;
	using QuaneniaSoftware.Products.SyntaxEditor;
	using QuaneniaSoftware.Text.Utility;
	using Windows.Foundation.Collections;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.InteropServices.WindowsRuntime;

	/// <summary>
	/// Represents an observable stack of <see cref="IUndoableTextChange"/> instances.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
	[SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
	public class ObservableUndoableTextChangeStack : DisposableObject, IUndoableTextChangeStack, IObservableVector<object>
	{
		/// <summary>
		/// The wrapped stack holds every item, and this class stores none. Reads are forwarded to
		/// it, and changes must be made on it directly.
		/// </summary>
		private IUndoableTextChangeStack	stack;

		/// <summary>
		/// Occurs when the capacity of the stack changes.
		/// </summary>
		public event EventHandler				CapacityChanged;

		/// <summary>
		/// Occurs when the observable stack has changed.
		/// </summary>
		public event VectorChangedEventHandler<object>	VectorChanged;

		/// <summary>
		/// Occurs when the stack has changed.
		/// </summary>
		public event EventHandler				StackChanged;

		/// <summary>
		/// Initializes a new instance of the <see cref="ObservableUndoableTextChangeStack"/> class.
		/// </summary>
		public ObservableUndoableTextChangeStack(IUndoableTextChangeStack stack)
		{
			if (stack == null)
				throw new ArgumentNullException("stack");
			
			this.stack = stack;

			// These subscriptions let the wrapped stack reach this wrapper until Dispose removes
			// them.
			stack.CapacityChanged += OnStackCapacityChanged;
			stack.StackChanged += OnStackStackChanged;
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		IEnumerator<object> System.Collections.Generic.IEnumerable<object>.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// The vector view is read-only for binding. List and collection members other than the
		/// indexer get throw NotSupportedException.
		/// </summary>
		void System.Collections.Generic.ICollection<object>.Add(object item)
		{
			throw new NotSupportedException();
		}

		void System.Collections.Generic.ICollection<object>.Clear()
		{
			throw new NotSupportedException();
		}

		bool System.Collections.Generic.ICollection<object>.Contains(object item)
		{
			throw new NotSupportedException();
		}

		void System.Collections.Generic.ICollection<object>.CopyTo(object[] array, int arrayIndex)
		{
			throw new NotSupportedException();
		}

		bool System.Collections.Generic.ICollection<object>.IsReadOnly
		{
			get { throw new NotSupportedException(); }
		}

		bool System.Collections.Generic.ICollection<object>.Remove(object item)
		{
			throw new NotSupportedException();
		}

		int System.Collections.Generic.IList<object>.IndexOf(object item)
		{
			throw new NotSupportedException();
		}

		void System.Collections.Generic.IList<object>.Insert(int index, object item)
		{
			throw new NotSupportedException();
		}

		void System.Collections.Generic.IList<object>.RemoveAt(int index)
		{
			throw new NotSupportedException();
		}

		object System.Collections.Generic.IList<object>.this[int index]
		{
			// No index check is done here, and the index is the same zero-based one that
			// GetTextChange uses.
			get { return GetTextChange(index); }
			set { throw new NotSupportedException(); }
		}

		/// <summary>
		/// Called when the CapacityChanged event has fired.
		/// </summary>
		private void OnStackCapacityChanged(object sender, EventArgs e)
		{
			// The event is re-raised with this wrapper as sender and the original event args.
			if (CapacityChanged != null)
				CapacityChanged(this, e);
		}

		/// <summary>
		/// Called when the StackChanged event has fired.
		/// </summary>
		private void OnStackStackChanged(object sender, EventArgs e)
		{
			// Each handler is copied to a local first, so a handler removed between the check and
			// the call cannot leave a null delegate. StackChanged is raised before VectorChanged.
			var eh = StackChanged;
			if (eh != null)
				eh(this, e);

			// Notify
			VectorChangedEventHandler<object> vcEh = VectorChanged;
			// The wrapped stack reports only that something changed, not which items changed.
			// Bound lists therefore get a Reset and re-read every item.
			if (vcEh != null)
				vcEh(this, VectorChangedEventArgs.Reset);
		}

		/// <summary>
		/// Gets/sets the maximum number of text changes that will be stored at one time.
		/// </summary>
		/// <value>The maximum number of text changes that will be stored at one time.</value>
		public int Capacity
		{
			get { return stack.Capacity; }
			set { stack.Capacity = value; }
		}

		/// <summary>
		/// Determines whether an <see cref="IUndoableTextChange"/> is in the stack.
		/// </summary>
		/// <param name="textChange">The <see cref="IUndoableTextChange"/> to locate in the <see cref="IUndoableTextChangeStack"/>.</param>
		/// <returns><c>true</c> if the item is found in the <see cref="IUndoableTextChangeStack"/>; otherwise, <c>false</c>.</returns>
		public bool Contains(IUndoableTextChange textChange)
		{
			// IndexOf returns -1 when the change is absent.
			return (this.IndexOf(textChange) != -1);
		}

		/// <summary>
		/// Copies the elements of the <see cref="IUndoableTextChangeStack"/> to an <see cref="Array"/>, starting at a particular <see cref="Array"/> index.
		/// </summary>
		/// <param name="array">The one-dimensional <see cref="Array"/> that is the destination of the elements copied from <see cref="IUndoableTextChangeStack"/>. The <see cref="Array"/> must have zero-based indexing.</param>
		/// <param name="arrayIndex">The zero-based index in <paramref name="array"/> at which copying begins.</param>
		/// <exception cref="ArgumentException">The number of elements in the source list is greater than the available space from <paramref name="arrayIndex"/> to the end of <paramref name="array"/>.</exception>
		public void CopyTo(IUndoableTextChange[] array, int arrayIndex)
		{
			stack.CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// Gets the number of elements contained in the <see cref="IUndoableTextChangeStack"/>.
		/// </summary>
		/// <value>The number of elements contained in the <see cref="IUndoableTextChangeStack"/>.</value>
		public int Count
		{
			get { return stack.Count; }
		}

		/// <summary>
		/// Disposes the object and its resources.
		/// </summary>
		/// <param name="disposing"><c>true</c> if the object is disposing; otherwise, <c>false</c>.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (stack != null)
				{
					// Detaching stops the wrapped stack from calling into this wrapper. After
					// disposal the stack reference is null, so members that forward to it cannot
					// be used.
					stack.CapacityChanged -= OnStackCapacityChanged;
					stack.StackChanged -= OnStackStackChanged;
				}

				stack = null;
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Returns an enumerator that iterates through the stack.
		/// </summary>
		/// <returns>An enumerator for the stack.</returns>
		public IEnumerator<IUndoableTextChange> GetEnumerator()
		{
			return stack.GetEnumerator();
		}

		/// <summary>
		/// Gets the <see cref="IUndoableTextChange"/> element at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index of the element to get.</param>
		/// <returns>The <see cref="IUndoableTextChange"/> element at the specified index.</returns>
		public IUndoableTextChange GetTextChange(int index)
		{
			return stack.GetTextChange(index);
		}

		/// <summary>
		/// Determines the index of a specific <see cref="IUndoableTextChange"/> object.
		/// </summary>
		/// <param name="textChange">The <see cref="IUndoableTextChange"/> to locate in the <see cref="IUndoableTextChangeStack"/>.</param>
		/// <returns>The index if the item is found in the <see cref="IUndoableTextChangeStack"/>, otherwise -1.</returns>
		public int IndexOf(IUndoableTextChange textChange)
		{
			return stack.IndexOf(textChange);
		}

		/// <summary>
		/// Gets whether the top of the stack is at the save point.
		/// </summary>
		/// <value>Whether the top of the stack is at the save point.</value>
		public bool IsAtSavePoint
		{
			get { return stack.IsAtSavePoint; }
		}
	}
}
