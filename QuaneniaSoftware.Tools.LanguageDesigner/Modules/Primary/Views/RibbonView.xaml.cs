using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Controls.Ribbon;
using QuaneniaSoftware.Windows.Controls.Ribbon.Controls;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views {
	/// <summary>Represents a <see cref="Ribbon"/> that displays a RibbonViewModel.</summary>
	public partial class RibbonView: Ribbon {
		
		/// <summary>Initializes a new instance of the RibbonView class.</summary>
		public RibbonView() {
			InitializeComponent();

			// Handle the Open command to open the related project
			this.CommandBindings.Add(new CommandBinding(ApplicationCommands.Open, this.OnOpenExecute));
		}

		private void OnOpenExecute(object sender, ExecutedRoutedEventArgs e) {
			// Only document references are handled; the local path of the reference's location is
			// what the ribbon's open command receives.
			var documentReference = e.Parameter as QuaneniaSoftware.Windows.DocumentManagement.IDocumentReference;
			if (documentReference != null) {
				this.ViewModel.OpenLanguageProjectCommand.Execute(documentReference.Location.LocalPath);
			}
		}

		/// <summary>Notifies the ribbon that the debugger has started so that the debugger tab will be displayed.</summary>
		public void NotifyDebuggerActive() {
			// Assumes the debugger contextual group holds at least one tab and that its first item
			// is a Tab; otherwise this throws.
			this.SelectedTab = (Tab)this.debuggerContextualTabGroup.Items[0];
		}

		/// <summary>Gets the ViewModel assigned to the view.</summary>
		/// <value>A <see cref="RibbonViewModel"/> instance.</value>
		public RibbonViewModel ViewModel {
			get { return this.DataContext as RibbonViewModel; }
		}
	}
}
