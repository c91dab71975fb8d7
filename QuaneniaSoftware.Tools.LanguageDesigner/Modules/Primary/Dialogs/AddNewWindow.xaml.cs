using System.Windows;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Dialogs {
	/// <summary>
	/// A dialog that asks for the keys of new items, one a line.
	/// </summary>
	public partial class AddNewWindow : Window {

		/// <summary>
		/// Initializes a new instance of the <see cref="AddNewWindow"/> class.
		/// </summary>
		public AddNewWindow() {
			this.InitializeComponent();
		}

		private void OnOkButtonClick(object sender, RoutedEventArgs e) {
			this.DialogResult = true;
		}

		/// <summary>
		/// Gets the lines entered, one key each (blank lines included).
		/// </summary>
		public string[] Results {
			get { return this.keysTextBox.Text.Replace("\r\n", "\n").Split('\n'); }
		}

	}
}
