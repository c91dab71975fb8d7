using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Represents a provider that can open parameter info sessions.
	/// </summary>
	public interface IParameterInfoProvider : IOrderable, IKeyedObject {

		/// <summary>
		/// Requests that a parameter info session be opened for the specified view.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/>.</param>
		/// <returns>
		/// <see langword="true"/> if a session was opened; otherwise, <see langword="false"/>.
		/// </returns>
		bool RequestSession(IEditorView view);

	}

}
