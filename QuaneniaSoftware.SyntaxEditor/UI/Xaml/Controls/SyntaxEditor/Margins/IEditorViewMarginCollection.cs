using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins {

	/// <summary>
	/// Provides a collection of <see cref="IEditorViewMargin"/> objects, indexed by key.
	/// </summary>
	public interface IEditorViewMarginCollection : IKeyedObservableCollection<IEditorViewMargin> {
	}

}
