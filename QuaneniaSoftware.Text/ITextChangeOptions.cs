namespace QuaneniaSoftware.Text {

	/// <summary>
	/// Provides the options for a text change.
	/// </summary>
	public interface ITextChangeOptions {

		/// <summary>
		/// Gets or sets whether the change is refused while the document is read-only.
		/// </summary>
		/// <value><c>true</c> if a read-only document refuses the change; otherwise, <c>false</c>.</value>
		bool CheckReadOnly { get; set; }

		/// <summary>
		/// Gets or sets how operation offsets are adjusted for the operations added before them.
		/// </summary>
		/// <value>The offset delta mode.</value>
		TextChangeOffsetDelta OffsetDelta { get; set; }

		/// <summary>
		/// Gets or sets whether views keep their selection when the change is applied.
		/// </summary>
		/// <value><c>true</c> if the selection is kept; otherwise, <c>false</c>.</value>
		bool RetainSelection { get; set; }

		/// <summary>
		/// Gets or sets the object that makes the change, such as an editor view.
		/// </summary>
		/// <value>The source, or <c>null</c>.</value>
		object Source { get; set; }
	}
}
