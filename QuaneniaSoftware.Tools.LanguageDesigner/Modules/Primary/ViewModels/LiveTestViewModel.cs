using System;
using System.IO;
using System.Text;
using Microsoft.Practices.Prism.Events;
using Unity;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.LanguageSerialization;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels {
	/// <summary>
	/// Represents a view model used to support the live test view, an editor that uses the language the project defines.
	/// </summary>
	public class LiveTestViewModel : DockingWindowViewModelBase<LiveTestView> {

		/// <summary>
		/// Initializes a new instance of the <see cref="LiveTestViewModel"/> class.
		/// </summary>
		/// <param name="container">An <see cref="IUnityContainer"/> instance.</param>
		/// <param name="dockSiteViewModel">A <see cref="DockSiteViewModel"/> that contains the view model.</param>
		public LiveTestViewModel(IUnityContainer container, DockSiteViewModel dockSiteViewModel) : base(container, new LiveTestView(dockSiteViewModel.View)) {
			// The language is rebuilt whenever the lexer changes or the project is built
			IEventAggregator eventAggregator = container.Resolve<IEventAggregator>();
			eventAggregator.GetEvent<LanguageProjectLexerChangedEvent>().Subscribe(p => this.UpdateSyntaxLanguage(), ThreadOption.UIThread);
			eventAggregator.GetEvent<LanguageProjectBuildEvent>().Subscribe(p => this.UpdateSyntaxLanguage(), ThreadOption.UIThread);
		}

		/// <summary>
		/// Called when the language project changes.
		/// </summary>
		protected override void OnLanguageProjectChanged() {
			this.UpdateSyntaxLanguage();
			this.View.ResetText();
		}

		/// <summary>
		/// Builds the language of the project (through its language definition) and gives it to the editor.
		/// </summary>
		private void UpdateSyntaxLanguage() {
			var project = this.LanguageProject;
			if (project == null) {
				this.View.SyntaxLanguage = SyntaxLanguage.PlainText;
				return;
			}

			try {
				string languageDefinition = new LanguageProjectSerializer().SaveToString(project, true);
				using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(languageDefinition))) {
					this.View.SyntaxLanguage = new SyntaxLanguageDefinitionSerializer().LoadFromStream(stream);
				}
			}
			catch (Exception ex) {
				// A project that is being edited may not make a language yet; the editor then shows plain text
				this.View.SyntaxLanguage = SyntaxLanguage.PlainText;
				this.Container.Resolve<StatusBarViewModel>().Message = "Live test: " + ex.Message;
			}
		}

		/// <summary>
		/// Gets the view's name.
		/// </summary>
		protected override string ViewName {
			get { return "LiveTest"; }
		}

	}
}
