using QuaneniaSoftware.UI.Xaml;
using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.Views
{
	/// <summary>
	/// Contains event data related to a <see cref="TaskCard"/> action.
	/// </summary>
	public class TaskCardEventArgs : CancelableEventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TaskCardEventArgs"/> class.
		/// </summary>
		/// <param name="card">The <see cref="TaskCard"/> that triggered the event.</param>
		/// <param name="sourceColumn">The source <see cref="TaskColumn"/>.</param>
		/// <param name="sourceIndex">The source index.</param>
		/// <param name="targetColumn">The target <see cref="TaskColumn"/>.</param>
		/// <param name="targetIndex">The target index.</param>
		public TaskCardEventArgs(TaskCard card, TaskColumn sourceColumn, int sourceIndex, TaskColumn targetColumn, int targetIndex)
		{
			// Only the card is required; a null column is accepted and stored as given.
			if (card == null)
				throw new ArgumentNullException("card");

			this.Card = card;
			// Because the base type is cancelable, handlers can reject the move described by these
			// source and target values.
			this.SourceColumn = sourceColumn;
			this.SourceIndex = sourceIndex;
			this.TargetColumn = targetColumn;
			this.TargetIndex = targetIndex;
		}

		/// <summary>
		/// The <see cref="TaskCard"/> that triggered the event.
		/// </summary>
		/// <value>A <see cref="TaskCard"/> that triggered the event.</value>
		public TaskCard Card { get; private set; }

		/// <summary>
		/// The source <see cref="TaskColumn"/>.
		/// </summary>
		/// <value>A <see cref="TaskColumn"/> that triggered the event.</value>
		public TaskColumn SourceColumn { get; private set; }

		/// <summary>
		/// Gets the index of the source.
		/// </summary>
		/// <value>A <see cref="Int32"/> representing the index of the source.</value>
		public int SourceIndex { get; private set; }

		/// <summary>
		/// The target <see cref="TaskColumn"/>.
		/// </summary>
		/// <value>A <see cref="TaskColumn"/> that triggered the event.</value>
		public TaskColumn TargetColumn { get; private set; }

		/// <summary>
		/// Gets the index of the target.
		/// </summary>
		/// <value>A <see cref="Int32"/> representing the index of the target.</value>
		public int TargetIndex { get; private set; }
	}
}
