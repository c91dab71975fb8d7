using Microsoft.Practices.Prism.Events;

namespace QuaneniaSoftware.Tools.LanguageDesigner {
	/// <summary>
	/// Published when the application shuts down.
	/// </summary>
	public class AppShutdownEvent : CompositePresentationEvent<object> {}

	/// <summary>
	/// Published when a document window opens in the dock site.
	/// </summary>
	public class DocumentOpenedEvent : CompositePresentationEvent<object> {}

	/// <summary>
	/// Published when a document window closes in the dock site.
	/// </summary>
	public class DocumentClosedEvent : CompositePresentationEvent<object> {}

	/// <summary>
	/// Published when the current language project is replaced (new, opened, imported or closed).
	/// </summary>
	public class LanguageProjectChangedEvent : CompositePresentationEvent<object> {}

	/// <summary>
	/// Published when the current language project has been built.
	/// </summary>
	public class LanguageProjectBuildEvent : CompositePresentationEvent<object> {}

	/// <summary>
	/// Published when the lexer of the current language project changes.
	/// </summary>
	public class LanguageProjectLexerChangedEvent : CompositePresentationEvent<object> {}

	/// <summary>
	/// Published when another window becomes the provider of the selection shown in the properties window.
	/// </summary>
	public class SelectionContextProviderChangedEvent : CompositePresentationEvent<ISelectionContextProvider> {}

	/// <summary>
	/// Published to bring the window that presents the current selection (the properties window) forward.
	/// </summary>
	public class ActivateSelectionContextPresenter : CompositePresentationEvent<ActivateSelectionContextPresenterPayload> {}

	/// <summary>
	/// The payload of <see cref="ActivateSelectionContextPresenter"/>.
	/// </summary>
	public class ActivateSelectionContextPresenterPayload {

		/// <summary>
		/// Gets or sets whether the presenter takes the keyboard focus.
		/// </summary>
		public bool TakeFocus { get; set; }

	}

}
