using System.Windows;
using QuaneniaSoftware.Windows.Controls;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels;
using QuaneniaSoftware.Windows.Controls.Ribbon;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views {

	/// <summary>
	/// Interaction logic for DockSiteView.xaml
	/// </summary>
	public partial class DockSiteView : DockSite {

		public DockSiteView() {
			InitializeComponent();
		}

		internal void UpdateStartActionsVisibility() {
			// The start-options pane shows only while no language project is loaded, and collapses
			// once one is.
			this.startOptionsPane.Visibility = (ViewModel.LanguageProject == null ? Visibility.Visible : Visibility.Collapsed);
		}

		/// <summary>
		/// Called when a docking window is closed.
		/// </summary>
		/// <param name="e">A <see cref="DockingWindowEventArgs"/> that contains the event data.</param>
		protected override void OnWindowClosed(DockingWindowEventArgs e) {
			base.OnWindowClosed(e);
			// Publishes after the base handling, so listeners run once the window has closed.
			ViewModel.PublishDocumentClosedEvent();
		}

		/// <summary>
		/// Called when a docking window is opened.
		/// </summary>
		/// <param name="e">A <see cref="DockingWindowEventArgs"/> that contains the event data.</param>
		protected override void OnWindowOpened(DockingWindowEventArgs e) {
			base.OnWindowOpened(e);
			// Publishes after the base handling, so listeners run once the window has opened.
			ViewModel.PublishDocumentOpenedEvent();
		}

		/// <summary>
		/// Gets the current ViewModel instance.
		/// </summary>
		/// <value>The ViewModel to which this View is bound.</value>
		public DockSiteViewModel ViewModel {
			get {
				// Null when DataContext is unset or of another type, so callers of ViewModel need
				// a DockSiteViewModel as DataContext.
				return this.DataContext as DockSiteViewModel;
			}
		}
	}
}
