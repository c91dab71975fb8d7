using Unity;
using QuaneniaSoftware.Text.LanguageSerialization;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels {
	/// <summary>
	/// Represents a view model used to support the general language settings view.
	/// </summary>
	public class LanguageGeneralViewModel : DockingWindowViewModelBase<LanguageGeneralView> {

		/// <summary>
		/// Initializes a new instance of the <see cref="LanguageGeneralViewModel"/> class.
		/// </summary>
		/// <param name="container">An <see cref="IUnityContainer"/> instance.</param>
		/// <param name="dockSiteViewModel">A <see cref="DockSiteViewModel"/> that contains the view model.</param>
		public LanguageGeneralViewModel(IUnityContainer container, DockSiteViewModel dockSiteViewModel) : base(container, new LanguageGeneralView(dockSiteViewModel.View)) {}

		/// <summary>
		/// Activates the view and moves to the field a validation error is about.
		/// </summary>
		/// <param name="error">The <see cref="ValidationError"/> to show.</param>
		public void ActivateForError(ValidationError error) {
			this.Activate(false);
			this.View.ActivateForError(error);
		}

		/// <summary>
		/// Gets the view's name.
		/// </summary>
		protected override string ViewName {
			get { return "LanguageGeneral"; }
		}

	}
}
