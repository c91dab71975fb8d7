using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Represents a provider that can open quick info sessions.
	/// </summary>
	public interface IQuickInfoProvider : IEditorViewMouseInputEventSink, IOrderable, IKeyedObject {

		/// <summary>
		/// Returns the context for the specified hit test result.
		/// </summary>
		/// <param name="hitTestResult">The hit test result.</param>
		/// <returns>The context, if any.</returns>
		object GetContext(IHitTestResult hitTestResult);

		/// <summary>
		/// Returns the context for the specified view and offset.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/>.</param>
		/// <param name="offset">The offset.</param>
		/// <returns>The context, if any.</returns>
		object GetContext(IEditorView view, int offset);

		/// <summary>
		/// Requests that a quick info session be opened for the specified view and context.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/>.</param>
		/// <param name="context">The context.</param>
		/// <param name="canTrackMouse">Whether the session may track the mouse.</param>
		/// <returns>
		/// <see langword="true"/> if a session was opened; otherwise, <see langword="false"/>.
		/// </returns>
		bool RequestSession(IEditorView view, object context, bool canTrackMouse);

	}

}
