using System.Diagnostics.CodeAnalysis;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Represents a provider of an image source.
	/// </summary>
	public interface IImageSourceProvider {

		/// <summary>
		/// Returns the image source.
		/// </summary>
		/// <returns>The <see cref="ImageSource"/>.</returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		ImageSource GetImageSource();

	}

}
