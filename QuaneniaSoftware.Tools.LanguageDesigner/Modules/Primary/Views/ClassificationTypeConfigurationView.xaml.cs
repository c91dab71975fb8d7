using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels;
using QuaneniaSoftware.Windows.Controls.Docking;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views {
	/// <summary>
	/// Interaction logic for ClassificationTypeConfigurationView.xaml
	/// </summary>
	public partial class ClassificationTypeConfigurationView : ActiveAwareDocumentWindowBase {

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="dockSite">The <see cref="DockSite"/> instance to which this view belongs.</param>
		public ClassificationTypeConfigurationView(DockSite dockSite) : base(dockSite) {
			InitializeComponent();
		}

		/// <summary>
		/// Moves the keyboard focus to the classification types list.
		/// </summary>
		public void FocusClassificationTypesPresenter() {
			this.classificationTypesListBox.Focus();
		}

		/// <summary>
		/// Gets the typed ViewModel.
		/// </summary>
		public ClassificationTypeConfigurationViewModel ViewModel {
			get { return this.DataContext as ClassificationTypeConfigurationViewModel; }
		}

	}
}
