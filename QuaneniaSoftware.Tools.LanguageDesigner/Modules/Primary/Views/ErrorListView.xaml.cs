using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using QuaneniaSoftware.Text.LanguageSerialization;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.SyntaxEditor;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views {
	/// <summary>
	/// Provides a view to display errors.
	/// </summary>
	public partial class ErrorListView : ToolWindow {
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ErrorListView" /> class.
		/// </summary>
		/// <param name="dockSite">The parent <see cref="DockSite" />.</param>
		public ErrorListView(DockSite dockSite)
			: base(dockSite) {
			InitializeComponent();
		}

		/// <summary>
		/// Called when the list box has been double-clicked.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event arguments.</param>
		void OnListBoxMouseDoubleClick(object sender, MouseButtonEventArgs e) {
			// A double-click with no selection passes null to ShowErrorSource.
			var item = this.itemListBox.SelectedItem as QuaneniaSoftware.Text.LanguageSerialization.ValidationError;
			// Throws a NullReferenceException if the DataContext is not an ErrorListViewModel.
			this.ViewModel.ShowErrorSource(item);
		}

		/// <summary>
		/// Gets the view model.
		/// </summary>
		public ErrorListViewModel ViewModel {
			get { return DataContext as ErrorListViewModel; }
		}

	}
}
