using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting {

	/// <summary>
	/// Provides the highlighting styles of classification types.
	/// </summary>
	public interface IHighlightingStyleRegistry {

		/// <summary>
		/// Returns the registered classification type that has a key.
		/// </summary>
		/// <param name="key">The key of the classification type.</param>
		/// <returns>The <see cref="IClassificationType"/>, or <c>null</c> when none is registered under the key.</returns>
		IClassificationType GetClassificationType(string key);

		/// <summary>
		/// Returns the highlighting style a tag of a classification type is drawn with.
		/// </summary>
		/// <param name="tag">The tag, or <c>null</c>.</param>
		/// <param name="classificationType">The classification type.</param>
		/// <returns>The <see cref="IHighlightingStyle"/>, or <c>null</c> when there is none.</returns>
		IHighlightingStyle GetHighlightingStyle(ITag tag, IClassificationType classificationType);

		/// <summary>
		/// Gets or sets the highlighting style of a classification type.
		/// </summary>
		/// <param name="classificationType">The classification type.</param>
		/// <returns>The <see cref="IHighlightingStyle"/>, or <c>null</c> when there is none.</returns>
		IHighlightingStyle this[IClassificationType classificationType] { get; set; }

		/// <summary>
		/// Registers a classification type with its highlighting style, replacing any type registered under the same key.
		/// </summary>
		/// <param name="classificationType">The classification type.</param>
		/// <param name="style">The highlighting style of the classification type.</param>
		void Register(IClassificationType classificationType, IHighlightingStyle style);

	}

}
