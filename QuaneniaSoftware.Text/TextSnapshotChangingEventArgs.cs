namespace QuaneniaSoftware.Text {

	using System;

	/// <summary>
	/// Provides data for the event that occurs before a document's text changes; a handler can cancel the change.
	/// </summary>
	public class TextSnapshotChangingEventArgs : EventArgs {

		private ITextSnapshot newSnapshot;
		private ITextSnapshot oldSnapshot;
		private ITextChange textChange;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextSnapshotChangingEventArgs"/> class.
		/// </summary>
		/// <param name="oldSnapshot">The snapshot before the change.</param>
		/// <param name="newSnapshot">The snapshot the change will produce.</param>
		/// <param name="textChange">The change, or <c>null</c>.</param>
		public TextSnapshotChangingEventArgs(ITextSnapshot oldSnapshot, ITextSnapshot newSnapshot, ITextChange textChange) {
			this.oldSnapshot = oldSnapshot;
			this.newSnapshot = newSnapshot;
			this.textChange = textChange;
		}

		/// <summary>
		/// Gets or sets whether the change is cancelled.
		/// </summary>
		/// <value><c>true</c> if the change is cancelled; otherwise, <c>false</c>.</value>
		public bool Cancel { get; set; }

		/// <summary>
		/// Gets the snapshot after the change.
		/// </summary>
		/// <value>The new snapshot.</value>
		public ITextSnapshot NewSnapshot {
			get { return this.newSnapshot; }
		}

		/// <summary>
		/// Gets the snapshot before the change.
		/// </summary>
		/// <value>The old snapshot.</value>
		public ITextSnapshot OldSnapshot {
			get { return this.oldSnapshot; }
		}

		/// <summary>
		/// Gets the change.
		/// </summary>
		/// <value>The change, or <c>null</c>.</value>
		public ITextChange TextChange {
			get { return this.textChange; }
		}
	}
}
