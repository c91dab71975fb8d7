using System.Windows.Input;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels;
using QuaneniaSoftware.Windows.Controls.Docking;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views {
	/// <summary>
	/// Interaction logic for AstNodeConfigurationView.xaml
	/// </summary>
	public partial class AstNodeConfigurationView : ActiveAwareDocumentWindowBase {

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="dockSite">The <see cref="DockSite"/> instance to which this view belongs.</param>
		public AstNodeConfigurationView(DockSite dockSite) : base(dockSite) {
			InitializeComponent();
		}

		/// <summary>
		/// Moves the keyboard focus to the AST nodes list.
		/// </summary>
		public void FocusAstNodesPresenter() {
			this.astNodesListBox.Focus();
		}

		private void OnAstNodesListBoxGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e) {
			// The shared commands act on the list that has the focus
			if (this.ViewModel != null) this.ViewModel.FocusContext = AstNodeConfigurationViewModel.AstNodeConfigurationFocusContext.Nodes;
		}

		private void OnPropertiesListBoxGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e) {
			if (this.ViewModel != null) this.ViewModel.FocusContext = AstNodeConfigurationViewModel.AstNodeConfigurationFocusContext.Properties;
		}

		/// <summary>
		/// Gets the typed ViewModel.
		/// </summary>
		public AstNodeConfigurationViewModel ViewModel {
			get { return this.DataContext as AstNodeConfigurationViewModel; }
		}

	}
}
