namespace QuaneniaSoftware.UI.Xaml.Controls.Views {

	using QuaneniaSoftware.UI.Xaml;
	using System;

	/// <summary>
	/// Provides data for <see cref="TaskColumn"/>-related events.
	/// </summary>
	public class TaskColumnEventArgs : CancelableEventArgs {

		/// <summary>
		/// Initializes a new instance of the <see cref="TaskColumnEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column that was involved in the event.</param>
		/// <param name="sourceIndex">The source index.</param>
		/// <param name="targetIndex">The target index, if any.</param>
		public TaskColumnEventArgs(TaskColumn column, int sourceIndex, int targetIndex) {
			// Indexes are stored as given, so a missing target can be passed as a sentinel such as
			// -1 by the caller.
			if (column == null) throw new ArgumentNullException("column");
			this.Column = column;
			this.SourceIndex = sourceIndex;
			this.TargetIndex = targetIndex;
		}

		/// <summary>
		/// Gets the column that was involved in the event.
		/// </summary>
		/// <value>A <see cref="TaskColumn"/> instance.</value>
		public TaskColumn Column {
			get;
			private set;
		}

		/// <summary>
		/// Gets the source index.
		/// </summary>
		/// <value>The source index.</value>
		public int SourceIndex {
			get;
			private set;
		}

		/// <summary>
		/// Gets the target index.
		/// </summary>
		/// <value>The target index.</value>
		public int TargetIndex {
			get;
			private set;
		}
	}
}
