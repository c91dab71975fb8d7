namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins.Implementation {
	using System.Collections.ObjectModel;

	///////////////////////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Represents a collection of <see cref="IEditorViewMarginFactory"/> instances.
	/// </summary>
	public class EditorViewMarginFactoryCollection : ObservableCollection<IEditorViewMarginFactory>, IEditorViewMarginFactoryCollection {
	}

}
