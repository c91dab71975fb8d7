namespace QuaneniaSoftware.Text.Tagging {

	using System;

	/// <summary>
	/// Provides the data of a tagger's <c>TagsChanged</c> event.
	/// </summary>
	public class TagsChangedEventArgs : EventArgs {

		/// <summary>
		/// Initializes a new instance of the <see cref="TagsChangedEventArgs"/> class.
		/// </summary>
		/// <param name="snapshotRange">The range in which tags changed.</param>
		public TagsChangedEventArgs(TextSnapshotRange snapshotRange) {
			this.SnapshotRange = snapshotRange;
		}

		/// <summary>
		/// Gets the range in which tags changed.
		/// </summary>
		/// <value>The <see cref="TextSnapshotRange"/> in which tags changed.</value>
		public TextSnapshotRange SnapshotRange { get; private set; }
	}
}
