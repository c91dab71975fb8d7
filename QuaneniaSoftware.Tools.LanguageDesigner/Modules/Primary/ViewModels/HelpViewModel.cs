using Unity;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels {
	/// <summary>
	/// Represents a view model used to support the help view.
	/// </summary>
	public class HelpViewModel : DockingWindowViewModelBase<HelpView> {

		/// <summary>
		/// Initializes a new instance of the <see cref="HelpViewModel"/> class.
		/// </summary>
		/// <param name="container">An <see cref="IUnityContainer"/> instance.</param>
		/// <param name="dockSiteViewModel">A <see cref="DockSiteViewModel"/> that contains the view model.</param>
		public HelpViewModel(IUnityContainer container, DockSiteViewModel dockSiteViewModel) : base(container, new HelpView(dockSiteViewModel.View)) {}

		/// <summary>
		/// Gets the view's name.
		/// </summary>
		protected override string ViewName {
			get { return "Help"; }
		}

	}
}
