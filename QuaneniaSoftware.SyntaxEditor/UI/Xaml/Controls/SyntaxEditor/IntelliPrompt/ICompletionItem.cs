using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Represents an item in a completion list.
	/// </summary>
	public interface ICompletionItem {

		/// <summary>
		/// Gets the text inserted after the caret when the item is auto-completed.
		/// </summary>
		/// <value>The text inserted after the caret.</value>
		string AutoCompletePostText { get; }

		/// <summary>
		/// Gets the text inserted before the caret when the item is auto-completed.
		/// </summary>
		/// <value>The text inserted before the caret.</value>
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "PreText")]
		string AutoCompletePreText { get; }

		/// <summary>
		/// Gets the provider of the item's description.
		/// </summary>
		/// <value>The <see cref="IContentProvider"/> of the item's description.</value>
		IContentProvider DescriptionProvider { get; }

		/// <summary>
		/// Gets the provider of the item's image.
		/// </summary>
		/// <value>The <see cref="IImageSourceProvider"/> of the item's image.</value>
		IImageSourceProvider ImageSourceProvider { get; }

		/// <summary>
		/// Gets or sets an arbitrary object associated with the item.
		/// </summary>
		/// <value>An arbitrary object associated with the item.</value>
		object Tag { get; set; }

		/// <summary>
		/// Gets the text of the item.
		/// </summary>
		/// <value>The text of the item.</value>
		string Text { get; }

	}

}
