namespace QuaneniaSoftware.Text {

	using System;

	/// <summary>
	/// Provides data for the event that occurs after a document's text has changed.
	/// </summary>
	public class TextSnapshotChangedEventArgs : EventArgs {

		private ITextSnapshot newSnapshot;
		private ITextSnapshot oldSnapshot;
		private ITextChange textChange;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextSnapshotChangedEventArgs"/> class.
		/// </summary>
		/// <param name="oldSnapshot">The snapshot before the change.</param>
		/// <param name="newSnapshot">The snapshot after the change.</param>
		/// <param name="textChange">The change, or <c>null</c>.</param>
		public TextSnapshotChangedEventArgs(ITextSnapshot oldSnapshot, ITextSnapshot newSnapshot, ITextChange textChange) {
			this.oldSnapshot = oldSnapshot;
			this.newSnapshot = newSnapshot;
			this.textChange = textChange;
		}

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
