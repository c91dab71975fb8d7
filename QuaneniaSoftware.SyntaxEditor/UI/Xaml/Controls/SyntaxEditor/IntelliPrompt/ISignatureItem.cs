namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Represents a signature item in a parameter info session.
	/// </summary>
	public interface ISignatureItem {

		/// <summary>
		/// Gets the provider of the item's content.
		/// </summary>
		/// <value>The <see cref="IContentProvider"/> of the item's content.</value>
		IContentProvider ContentProvider { get; }

		/// <summary>
		/// Gets or sets an arbitrary object associated with the item.
		/// </summary>
		/// <value>An arbitrary object associated with the item.</value>
		object Tag { get; set; }

	}

}
