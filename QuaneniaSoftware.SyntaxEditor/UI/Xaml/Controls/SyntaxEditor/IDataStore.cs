namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides data that is cut, copied, dragged, pasted or dropped, in a form the clipboard can take.
	/// </summary>
	public interface IDataStore {
	}

}
