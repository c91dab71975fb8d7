namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views {
	using QuaneniaSoftware.Windows.Controls.Docking;
	using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels;

	/// <summary>
	/// Interaction logic for HelpView.xaml
	/// </summary>
	public partial class HelpView : DocumentWindow {

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="dockSite">The <see cref="DockSite"/> instance to which this view belongs.</param>
		public HelpView(DockSite dockSite) : base(dockSite) {
			InitializeComponent();
		}
		
		/// <summary>
		/// Gets the typed ViewModel.
		/// </summary>
		public HelpViewModel ViewModel {
			// Null when DataContext is not a HelpViewModel.
			get { return (DataContext as HelpViewModel); }
		}
	}
}
