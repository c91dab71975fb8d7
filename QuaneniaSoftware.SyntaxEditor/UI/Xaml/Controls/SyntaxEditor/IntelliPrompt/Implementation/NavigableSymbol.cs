using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {

	/// <summary>
	/// Represents a symbol in a document, such as a type or member, that can be navigated to.
	/// </summary>
	public class NavigableSymbol : INavigableSymbol {

		/// <summary>
		/// Gets or sets the content that describes the symbol.
		/// </summary>
		public IContentProvider ContentProvider { get; set; }

		/// <summary>
		/// Gets or sets the level of the symbol in the symbol hierarchy; symbols with a higher level are shown indented.
		/// </summary>
		public int HierarchyLevel { get; set; }

		/// <summary>
		/// Gets or sets the offset the caret moves to when the symbol is navigated to; <see langword="null"/> means the start of <see cref="SnapshotRange"/>.
		/// </summary>
		public TextSnapshotOffset? NavigationSnapshotOffset { get; set; }

		/// <summary>
		/// Gets or sets the range of the symbol's declaration.
		/// </summary>
		public TextSnapshotRange SnapshotRange { get; set; }

	}

}
