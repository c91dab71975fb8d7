using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting {

	/// <summary>
	/// Provides the highlighting styles of classification types.
	/// </summary>
	public interface IHighlightingStyleRegistry {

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

	}

}
