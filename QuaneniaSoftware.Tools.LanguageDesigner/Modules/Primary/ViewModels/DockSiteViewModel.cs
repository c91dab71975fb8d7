using System.Linq;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.SyntaxEditor;
using QuaneniaSoftware.Windows.DocumentManagement;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Unity;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels {
	/// <summary>Provides a ViewModel for the DockSiteView.</summary>
	public class DockSiteViewModel: ViewModelBase<DockSiteView> {

		/// <summary>Initializes a new instance of the DockSiteViewModel class.</summary>
		/// <param name="container">An <see cref="IUnityContainer" /> instance.</param>
		public DockSiteViewModel(IUnityContainer container) : base(container, new DockSiteView()) {

			// Initialize commands
			this.ImportLanguageDefinitionCommand = new DelegateCommand<object>(this.OnImportLanguageDefinitionCommandExecute);
			this.NewLanguageProjectCommand = new DelegateCommand<object>(this.OnNewLanguageProjectCommandExecute);
			this.OpenLanguageProjectCommand = new DelegateCommand<object>(this.OnOpenLanguageProjectCommandExecute);

			// Register and bind commands
			Commands.OpenLanguageProject.RegisterCommand(this.OpenLanguageProjectCommand);

			// Configure the UI
			this.View.UpdateStartActionsVisibility();

		}

		private void OnImportLanguageDefinitionCommandExecute(object parameter) {
			var ribbonViewModel = this.Container.Resolve<RibbonViewModel>();
			ribbonViewModel.ImportLanguageDefinition();
		}

		private void OnNewLanguageProjectCommandExecute(object parameter) {
			var ribbonViewModel = this.Container.Resolve<RibbonViewModel>();
			ribbonViewModel.NewLanguageProject();
		}

		private void OnOpenLanguageProjectCommandExecute(object parameter) {
			var ribbonViewModel = this.Container.Resolve<RibbonViewModel>();
			// The parameter arrives as a Uri; anything else, null included, is passed on as a null
			// path.
			var fileName = parameter as System.Uri;
			ribbonViewModel.OpenLanguageProject(fileName != null ? fileName.LocalPath : null);
		}

		/// <summary>Closes all open code documents in the dock site.</summary>
		public void CloseAllCodeDocuments() {
			var view = this.View;
			// The documents are copied to an array first because closing a window changes the live
			// collection during the loop.
			var browserWindows = view.Documents.ToArray();
			if (browserWindows != null) {
				foreach (var browserWindow in browserWindows) {
					// Only windows tagged with a CodeFile are closed; other documents, such as
					// settings pages, stay open.
					if (browserWindow.Tag is CodeFile) browserWindow.Close();
				}
			}
		}

		/// <summary>Closes all open documents in the dock site.</summary>
		public void CloseAllDocuments() {
			var view = this.View;
			var browserWindows = view.Documents.ToArray();
			if (browserWindows != null) {
				foreach (var browserWindow in browserWindows) browserWindow.Close();
			}
		}

		/// <summary>Closes the active document in the dock site.</summary>
		public void CloseDocument() {
			var view = this.View;
			var tabbedMdiHost = view.MdiHost as TabbedMdiHost;
			// The active window is closed only when it exists and allows closing; otherwise
			// nothing happens.
			if ((tabbedMdiHost != null) && (tabbedMdiHost.PrimaryWindow != null) && (tabbedMdiHost.PrimaryWindow.CanCloseResolved)) tabbedMdiHost.PrimaryWindow.Close();
		}

		/// <summary>Creates a new code <see cref="DocumentWindow"/> in the dock site.</summary>
		/// <param name="codeFile">A <see cref="CodeFile"/> instance.</param>
		/// <param name="text">The text.</param>
		/// <param name="isReadOnly">Whether to set the document to read only mode.</param>
		/// <returns>A <see cref="DocumentWindow"/> instance.</returns>
		public DocumentWindow CreateCodeDocument(CodeFile codeFile, string text, bool isReadOnly) {
			var view = this.View;

			// Close existing document
			var existingDocumentIndex = view.Documents.IndexOf(codeFile.Name);
			if (existingDocumentIndex != -1) {
				var existingDocument = view.Documents[existingDocumentIndex] as DocumentWindow;
				if ((existingDocument != null) && (existingDocument.IsReadOnly)) existingDocument.Close();
			}

			// Initialize the appearance of the editor
			var appSettings = this.Container.Resolve<AppSettings>();
			// Borderless editor whose read-only state, language and text come from the arguments;
			// the language must be set before SetText so the text is parsed with it.
			var formattable = new SyntaxEditor();
			formattable.BorderThickness = new System.Windows.Thickness(0);
			formattable.Document.IsReadOnly = isReadOnly;
			formattable.Document.Language = codeFile.Language.SyntaxLanguage;
			formattable.Document.SetText(text);

			// Add a new document window to the dock site
			var documentWindow = new DocumentWindow(view, codeFile.Name, codeFile.Name + codeFile.Language.FileExtension, codeFile.Language.ImageSourceSmall, formattable) { IsReadOnly = isReadOnly };
			return documentWindow;
		}

		/// <summary>Gets whether the DockSite has any open code documents.</summary>
		/// <value>One of the <see cref="Boolean"/> values.</value>
		public bool HasOpenCodeDocuments {
			get {
				var view = this.View;
				var browserWindows = view.Documents.ToArray();
				if (browserWindows != null) {
					foreach (var browserWindow in browserWindows) {
						// Returns true at the first document tagged with a CodeFile; an empty dock
						// site gives false.
						if (browserWindow.Tag is CodeFile) return true;
					}
				}
				return false;
			}
		}

		/// <summary>Gets whether the DockSite has any open documents.</summary>
		/// <value>One of the <see cref="Boolean"/> values.</value>
		public bool HasOpenDocuments {
			get {
				var view = this.View;
				return view.Documents.Count > 0;
			}
		}

		/// <summary>Gets the ImportLanguageDefinitionCommand <see cref="IDelegateCommand"/> instance.</summary>
		/// <value>An <see cref="IDelegateCommand"/> instance.</value>
		public DelegateCommand<object> ImportLanguageDefinitionCommand {
			get;
			private set;
		}

		/// <summary>Gets the NewLanguageProjectCommand <see cref="IDelegateCommand"/> instance.</summary>
		/// <value>An <see cref="IDelegateCommand"/> instance.</value>
		public DelegateCommand<object> NewLanguageProjectCommand {
			get;
			private set;
		}

		/// <summary>Notifies when the LanguageProject value has changed.</summary>
		protected override void OnLanguageProjectChanged() {
			this.View.UpdateStartActionsVisibility();
		}

		/// <summary>Gets the OpenLanguageProjectCommand <see cref="IDelegateCommand"/> instance.</summary>
		/// <value>An <see cref="IDelegateCommand"/> instance.</value>
		public DelegateCommand<object> OpenLanguageProjectCommand {
			get;
			private set;
		}

		/// <summary>Publishes the DocumentClosedEvent event.</summary>
		public void PublishDocumentClosedEvent() {
			var eventAggregator = this.Container.Resolve<IEventAggregator>();
			var dockSiteDocumentClosedEvent = eventAggregator.GetEvent<DocumentClosedEvent>();
			// Both document events are published with a null payload, so subscribers learn only
			// that something happened.
			dockSiteDocumentClosedEvent.Publish(null);
		}

		/// <summary>Publishes the DocumentOpenedEvent event.</summary>
		public void PublishDocumentOpenedEvent() {
			var eventAggregator = this.Container.Resolve<IEventAggregator>();
			var documentOpenedEvent = eventAggregator.GetEvent<DocumentOpenedEvent>();
			documentOpenedEvent.Publish(null);
		}

		/// <summary>Gets an instance of a <see cref="RecentDocumentManager"/>.</summary>
		/// <value>A <see cref="RecentDocumentManager"/> instance.</value>
		public RecentDocumentManager RecentProjectManager {
			get {
				AppSettings dataStore = this.Container.Resolve<AppSettings>();
				// The recent-project list lives in the shared AppSettings instance, so every
				// caller sees the same list.
				return dataStore.RecentProjectManager;
			}
		}
	}
}
