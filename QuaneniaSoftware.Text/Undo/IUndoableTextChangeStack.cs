namespace QuaneniaSoftware.Text.Undo {

	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Provides a stack of <see cref="IUndoableTextChange"/> instances, enumerated from the top down.
	/// </summary>
	public interface IUndoableTextChangeStack : IEnumerable<IUndoableTextChange> {

		/// <summary>
		/// Gets or sets the maximum number of text changes that will be stored at one time.
		/// </summary>
		/// <value>The capacity.</value>
		int Capacity { get; set; }

		/// <summary>
		/// Occurs when the capacity of the stack changes.
		/// </summary>
		event EventHandler CapacityChanged;

		/// <summary>
		/// Determines whether an <see cref="IUndoableTextChange"/> is in the stack.
		/// </summary>
		/// <param name="textChange">The text change to locate.</param>
		/// <returns><c>true</c> if the text change is found; otherwise, <c>false</c>.</returns>
		bool Contains(IUndoableTextChange textChange);

		/// <summary>
		/// Copies the text changes, from the top down, to an array.
		/// </summary>
		/// <param name="array">The destination array.</param>
		/// <param name="arrayIndex">The index in the array at which copying begins.</param>
		void CopyTo(IUndoableTextChange[] array, int arrayIndex);

		/// <summary>
		/// Gets the number of text changes in the stack.
		/// </summary>
		/// <value>The number of text changes.</value>
		int Count { get; }

		/// <summary>
		/// Returns the text change at the specified index, where 0 is the top of the stack.
		/// </summary>
		/// <param name="index">The zero-based index.</param>
		/// <returns>The text change.</returns>
		IUndoableTextChange GetTextChange(int index);

		/// <summary>
		/// Returns the index of a text change, where 0 is the top of the stack.
		/// </summary>
		/// <param name="textChange">The text change to locate.</param>
		/// <returns>The index, or -1 if the text change is not in the stack.</returns>
		int IndexOf(IUndoableTextChange textChange);

		/// <summary>
		/// Gets whether the top of the stack is at the save point.
		/// </summary>
		/// <value><c>true</c> if the top of the stack is at the save point; otherwise, <c>false</c>.</value>
		bool IsAtSavePoint { get; }

		/// <summary>
		/// Occurs when the stack has changed.
		/// </summary>
		event EventHandler StackChanged;
	}
}
