using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Provides the requirements for the context in which navigable symbols are requested, such as the symbol selector.
	/// </summary>
	public interface INavigableRequestContext : IKeyedObject {
	}

}
