// Stand-in for the maker's WPF syntax-editor highlighting style (QuaneniaSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation.HighlightingStyle),
// which no registry serves.
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation {
	/// <summary>
	/// A foreground and background for text.
	/// </summary>
	public class HighlightingStyle : IHighlightingStyle {

		/// <summary>Initializes a new instance.</summary>
		/// <param name="foreground">The foreground, or <c>null</c> for the default.</param>
		/// <param name="background">The background, or <c>null</c> for none.</param>
		public HighlightingStyle(Brush foreground, Brush background) {
			this.Foreground = foreground;
			this.Background = background;
		}

		/// <summary>Gets the foreground.</summary>
		public Brush Foreground { get; private set; }

		/// <summary>Gets the background.</summary>
		public Brush Background { get; private set; }

	}
}
