namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {

	/// <summary>
	/// Represents an item of a completion list.
	/// </summary>
	public class CompletionItem : ICompletionItem {

		/// <summary>
		/// Initializes a new instance of the <see cref="CompletionItem"/> class.
		/// </summary>
		/// <param name="text">The text displayed for the item.</param>
		/// <param name="imageSourceProvider">The provider of the item's image.</param>
		/// <param name="descriptionProvider">The provider of the item's description.</param>
		/// <param name="autoCompletePreText">The text inserted before the caret when the item is committed; <see langword="null"/> means <paramref name="text"/>.</param>
		/// <param name="autoCompletePostText">The text inserted after the caret when the item is committed.</param>
		public CompletionItem(string text, IImageSourceProvider imageSourceProvider, IContentProvider descriptionProvider, string autoCompletePreText, string autoCompletePostText)
			: this(text, imageSourceProvider, descriptionProvider, autoCompletePreText, autoCompletePostText, null) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="CompletionItem"/> class.
		/// </summary>
		/// <param name="text">The text displayed for the item.</param>
		/// <param name="imageSourceProvider">The provider of the item's image.</param>
		/// <param name="descriptionProvider">The provider of the item's description.</param>
		/// <param name="autoCompletePreText">The text inserted before the caret when the item is committed; <see langword="null"/> means <paramref name="text"/>.</param>
		/// <param name="autoCompletePostText">The text inserted after the caret when the item is committed.</param>
		/// <param name="tag">An object the caller associates with the item.</param>
		public CompletionItem(string text, IImageSourceProvider imageSourceProvider, IContentProvider descriptionProvider, string autoCompletePreText, string autoCompletePostText, object tag) {
			this.Text = text;
			this.ImageSourceProvider = imageSourceProvider;
			this.DescriptionProvider = descriptionProvider;
			this.AutoCompletePreText = autoCompletePreText;
			this.AutoCompletePostText = autoCompletePostText;
			this.Tag = tag;
		}

		/// <summary>
		/// Gets or sets the text inserted after the caret when the item is committed.
		/// </summary>
		public string AutoCompletePostText { get; set; }

		/// <summary>
		/// Gets or sets the text inserted before the caret when the item is committed; <see langword="null"/> means <see cref="Text"/>.
		/// </summary>
		public string AutoCompletePreText { get; set; }

		/// <summary>
		/// Gets or sets the provider of the item's description.
		/// </summary>
		public IContentProvider DescriptionProvider { get; set; }

		/// <summary>
		/// Gets or sets the provider of the item's image.
		/// </summary>
		public IImageSourceProvider ImageSourceProvider { get; set; }

		/// <summary>
		/// Gets or sets an object the caller associates with the item.
		/// </summary>
		public object Tag { get; set; }

		/// <summary>
		/// Gets or sets the text displayed for the item.
		/// </summary>
		public string Text { get; set; }

		/// <summary>
		/// Returns the text of the item.
		/// </summary>
		/// <returns>The text of the item.</returns>
		public override string ToString() {
			return this.Text;
		}

	}

}
