using System.ComponentModel;
using System.Windows;
using QuaneniaSoftware.Text.Utility.Collections;
using Unity;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Services;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels {
	/// <summary>
	/// Base for view models whose view is a modal Window shown through the dialog manager.
	/// </summary>
	public abstract class DialogWindowViewModelBase<TView> : QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels.ViewModelBase<TView>, QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels.IDialogWindowViewModel where TView : Window {

		private bool? dialogResult;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DialogWindowViewModelBase&lt;TView&gt;"/> class.
		/// </summary>
		protected DialogWindowViewModelBase(IUnityContainer container, TView view) : base(container, view) { }

		/// <summary>
		/// Gets the associated <see cref="Window"/>.
		/// </summary>
		Window QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels.IDialogWindowViewModel.View {
			get { return this.View; }
		}

		/// <summary>
		/// Gets or sets the <see cref="Window.DialogResult"/>.
		/// </summary>
		public bool? DialogResult {
			get { return this.dialogResult; }
			set {
				// This property is separate from the window's own DialogResult; nothing here
				// copies one into the other.
				if (value == this.dialogResult) return;
				this.dialogResult = value;
				this.OnPropertyChanged("DialogResult");
			}
		}

		/// <summary>
		/// Displays a window, setting the <see cref="DialogResult"/> property property before returning the this value after the window is closed.
		/// </summary>
		public bool? ShowModal() {
			IDialogManagerService manager = this.Container.Resolve<IDialogManagerService>();
			// The dialog is always owned by the application shell, so it centers on and stays
			// above the main window.
			Window mainWindow = this.Container.Resolve<Shell>();
			return manager.ShowModalWindow(this, mainWindow);
		}

		
	}
}
