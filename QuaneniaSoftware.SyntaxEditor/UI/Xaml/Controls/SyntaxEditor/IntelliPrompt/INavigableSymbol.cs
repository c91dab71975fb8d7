using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Represents a symbol that can be navigated to.
	/// </summary>
	public interface INavigableSymbol {

		/// <summary>
		/// Gets the provider of the symbol's content.
		/// </summary>
		/// <value>The <see cref="IContentProvider"/> of the symbol's content.</value>
		IContentProvider ContentProvider { get; }

		/// <summary>
		/// Gets the hierarchy level of the symbol.
		/// </summary>
		/// <value>The hierarchy level of the symbol.</value>
		int HierarchyLevel { get; }

		/// <summary>
		/// Gets the offset to navigate to, if any.
		/// </summary>
		/// <value>The <see cref="TextSnapshotOffset"/> to navigate to, or <see langword="null"/>.</value>
		TextSnapshotOffset? NavigationSnapshotOffset { get; }

		/// <summary>
		/// Gets the range covered by the symbol.
		/// </summary>
		/// <value>The <see cref="TextSnapshotRange"/> covered by the symbol.</value>
		TextSnapshotRange SnapshotRange { get; }

	}

}
