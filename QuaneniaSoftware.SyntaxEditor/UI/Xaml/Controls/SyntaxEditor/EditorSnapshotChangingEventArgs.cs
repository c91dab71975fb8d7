using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides data for the event raised before an editor's document text changes.
	/// </summary>
	public class EditorSnapshotChangingEventArgs : TextSnapshotChangingEventArgs {

		/// <summary>
		/// Initializes a new instance of the <c>EditorSnapshotChangingEventArgs</c> class.
		/// </summary>
		/// <param name="oldSnapshot">The snapshot before the change.</param>
		/// <param name="newSnapshot">The snapshot after the change, if known.</param>
		/// <param name="textChange">The text change.</param>
		public EditorSnapshotChangingEventArgs(ITextSnapshot oldSnapshot, ITextSnapshot newSnapshot, ITextChange textChange) : base(oldSnapshot, newSnapshot, textChange) {}

		/// <summary>
		/// Gets or sets whether a handler has dealt with the event, so later handlers skip it.
		/// </summary>
		public bool Handled { get; set; }

	}

}
