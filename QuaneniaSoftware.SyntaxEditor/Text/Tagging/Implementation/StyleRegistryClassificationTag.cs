using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting;

namespace QuaneniaSoftware.Text.Tagging.Implementation {
	/// <summary>
	/// Represents a classification tag that has an associated <see cref="IHighlightingStyleRegistry"/>.
	/// </summary>
	public class StyleRegistryClassificationTag : ClassificationTag, QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting.IHighlightingStyleRegistryProvider {

		/// <summary>
		/// Initializes a new instance of the <see cref="StyleRegistryClassificationTag"/> class.
		/// </summary>
		public StyleRegistryClassificationTag() {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="StyleRegistryClassificationTag"/> class.
		/// </summary>
		/// <param name="classificationType">An <see cref="IClassificationType"/> that identifies the range's classification.</param>
		/// <param name="highlightingStyleRegistry">A <see cref="IHighlightingStyleRegistry"/> to use in place of the default style registry.</param>
		public StyleRegistryClassificationTag(IClassificationType classificationType, IHighlightingStyleRegistry highlightingStyleRegistry) : this() {
			// A null registry is stored as given; this class adds only the registry to
			// ClassificationTag.
			this.ClassificationType = classificationType;
			this.HighlightingStyleRegistry = highlightingStyleRegistry;
		}

		/// <summary>
		/// Gets or sets a <see cref="IHighlightingStyleRegistry"/> to use in place of the default style registry.
		/// </summary>
		/// <value>
		/// A <see cref="IHighlightingStyleRegistry"/> to use in place of the default style registry.
		/// </value>
		public IHighlightingStyleRegistry HighlightingStyleRegistry { get; set; }

	}

}
