using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Tagging;

namespace QuaneniaSoftware.Text.Tagging.Implementation {
	/// <summary>
	/// Represents a tag that can be used to underline and provide a <see cref="IContentProvider"/> for a range of text.
	/// </summary>
	public class SquiggleTag : ISquiggleTag {

		/// <summary>
		/// Initializes a new instance of the <see cref="SquiggleTag"/> class.
		/// </summary>
		public SquiggleTag() {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SquiggleTag"/> class.
		/// </summary>
		/// <param name="classificationType">An <see cref="IClassificationType"/> that identifies the range's classification.</param>
		public SquiggleTag(IClassificationType classificationType) : this(classificationType, null){
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SquiggleTag"/> class.
		/// </summary>
		/// <param name="contentProvider">A <see cref="IContentProvider"/> that provides IntelliPrompt content to represents the range.</param>
		public SquiggleTag(QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.IContentProvider contentProvider) : this(null, contentProvider){
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SquiggleTag"/> class.
		/// </summary>
		/// <param name="classificationType">An <see cref="IClassificationType"/> that identifies the range's classification.</param>
		/// <param name="contentProvider">A <see cref="IContentProvider"/> that provides IntelliPrompt content to represents the range.</param>
		public SquiggleTag(IClassificationType classificationType, QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.IContentProvider contentProvider) : this() {
			// Either value may be null; the one-argument constructors pass null for the other.
			this.ClassificationType = classificationType;
			this.ContentProvider = contentProvider;
		}

		/// <summary>
		/// Gets or sets an <see cref="IClassificationType"/> that identifies the range's classification.
		/// </summary>
		/// <value>An <see cref="IClassificationType"/> that identifies the range's classification.</value>
		public IClassificationType ClassificationType { get; set; }

		/// <summary>
		/// Gets or sets a <see cref="IContentProvider"/> that provides IntelliPrompt content to represents the range.
		/// </summary>
		/// <value>
		/// A <see cref="IContentProvider"/> that provides IntelliPrompt content to represents the range.
		/// </value>
		public QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.IContentProvider ContentProvider { get; set; }

	}

}
