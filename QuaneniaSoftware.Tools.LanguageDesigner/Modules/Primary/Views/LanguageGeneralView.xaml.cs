using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels;
using QuaneniaSoftware.Windows.Controls.Docking;
using QuaneniaSoftware.Text.LanguageSerialization;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views {
	/// <summary>Represents a DocumentWindow that displays a LanguageGeneralViewModel.</summary>
	public partial class LanguageGeneralView : DocumentWindow {

		/// <summary>Initializes a new instance of the LanguageGeneralView class.</summary>
		/// <param name="dockSite">The <see cref="DockSite"/> hosting this control.</param>
		public LanguageGeneralView(DockSite dockSite) : base (dockSite) {
			InitializeComponent();
		}

		/// <summary>Activates the view for a specified error.</summary>
		/// <param name="error">A <see cref="ValidationError"/> instance.</param>
		public void ActivateForError(QuaneniaSoftware.Text.LanguageSerialization.ValidationError error) {
			switch (error.Code) {
				// Only "GNL001" moves focus, to the language key box; other error codes leave
				// focus where it is.
				case "GNL001":
					this.languageKeyTextBox.Focus();
					break;
			}
		}

		/// <summary>Gets the ViewModel assigned to the view.</summary>
		/// <value>A <see cref="LanguageGeneralViewModel"/> instance.</value>
		public LanguageGeneralViewModel ViewModel {
			get { return this.DataContext as LanguageGeneralViewModel; }
		}
	}
}
