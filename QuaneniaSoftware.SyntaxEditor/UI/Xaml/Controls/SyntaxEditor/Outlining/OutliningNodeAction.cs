namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining {

	/// <summary>
	/// Specifies an action taken at a specific point to support outlining.
	/// </summary>
	public enum OutliningNodeAction {

		/// <summary>
		/// No action was found.
		/// </summary>
		None,

		/// <summary>
		/// Specifies the start of an outlining node.
		/// </summary>
		Start,

		/// <summary>
		/// Specifies the end of an outlining node.
		/// </summary>
		End

	}

}
