using QuaneniaSoftware.Text.Utility;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Represents an IntelliPrompt session that displays quick info.
	/// </summary>
	public interface IQuickInfoSession : IIntelliPromptSession, IServiceLocator {

		/// <summary>
		/// Gets the content that is displayed.
		/// </summary>
		/// <value>The content that is displayed.</value>
		object Content { get; }

		/// <summary>
		/// Gets the context of the session.
		/// </summary>
		/// <value>The context of the session.</value>
		object Context { get; }

		/// <summary>
		/// Gets the opacity of the popup while the control key is down.
		/// </summary>
		/// <value>The opacity of the popup while the control key is down.</value>
		double ControlKeyDownOpacity { get; }

		/// <summary>
		/// Gets the maximum width of the popup.
		/// </summary>
		/// <value>The maximum width of the popup.</value>
		double MaxWidth { get; }

		/// <summary>
		/// Opens the session for the specified view.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/>.</param>
		/// <param name="placement">The placement mode.</param>
		/// <param name="placementTarget">The placement target.</param>
		/// <param name="placementRectangle">The placement rectangle.</param>
		void Open(IEditorView view, PlacementMode placement, UIElement placementTarget, Rect placementRectangle);

	}

}
