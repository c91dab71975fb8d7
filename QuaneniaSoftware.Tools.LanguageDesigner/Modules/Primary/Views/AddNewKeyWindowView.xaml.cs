using System.Windows;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views {
	/// <summary>
	/// Interaction logic for AddNewKeyWindowView.xaml
	/// </summary>
	public partial class AddNewKeyWindowView : Window {

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		public AddNewKeyWindowView() {
			InitializeComponent();
		}

		private void OnOkButtonClick(object sender, RoutedEventArgs e) {
			if (this.ViewModel != null) this.ViewModel.DialogResult = true;
			this.DialogResult = true;
		}

		/// <summary>
		/// Gets the typed ViewModel.
		/// </summary>
		public AddNewKeyWindowViewModel ViewModel {
			get { return this.DataContext as AddNewKeyWindowViewModel; }
		}

	}
}
