using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Represents a provider of content.
	/// </summary>
	public interface IContentProvider {

		/// <summary>
		/// Returns the content.
		/// </summary>
		/// <returns>The content.</returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		object GetContent();

	}

}
