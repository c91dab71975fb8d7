using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Windows.Controls.SyntaxEditor;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views {
	/// <summary>
	/// Provides a status bar for the application.
	/// </summary>
	public partial class StatusBarView : StatusBar {

		/// <summary>
		/// Initializes a new instance of the <see cref="StatusBarView" /> class.
		/// </summary>
		public StatusBarView() {
			InitializeComponent();
		}

		/// <summary>
		/// Updates the state if the editor is active.
		/// </summary>
		/// <param name="isEditorActive">Whether the editor is active.</param>
		public void UpdateEditorIsActive(bool isEditorActive) {
			// Hidden, not Collapsed, keeps the layout space so other status bar items do not move
			// when the editor is deactivated.
			this.editorPosition.Visibility = (isEditorActive) ? Visibility.Visible : Visibility.Hidden;
		}

		/// <summary>
		/// Gets the view model.
		/// </summary>
		public StatusBarViewModel ViewModel {
			get { return this.DataContext as StatusBarViewModel; }
		}

	}
}
