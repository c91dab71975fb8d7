namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining {

	/// <summary>
	/// Specified when the automatic outlining feature should update the outlining nodes for a <see cref="IOutliningSource"/>.
	/// </summary>
	public enum AutomaticOutliningUpdateTrigger {

		/// <summary>
		/// Specifies that updates to the outlining should occur when the document's text changes.
		/// </summary>
		TextChanged,

		/// <summary>
		/// Specifies that updates to the outlining should occur when the parse data for the document has changed.
		/// </summary>
		ParseDataChanged

	}

}
