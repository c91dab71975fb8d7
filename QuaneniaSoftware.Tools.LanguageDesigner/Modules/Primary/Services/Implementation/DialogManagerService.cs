using System;
using System.Linq;
using System.Text;
using QuaneniaSoftware.Text.CodeDom;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.LanguageSerialization.Implementation;
using QuaneniaSoftware.Text.Utility.Collections;
using QuaneniaSoftware.Windows;
using System.Windows;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Services.Implementation {
	/// <summary>
	/// Represents a service that manages displaying dialog windows.
	/// </summary>
	public class DialogManagerService : QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Services.IDialogManagerService {

		/// <summary>
		/// Used whenever a caller passes a null caption.
		/// </summary>
		private string defaultMessageBoxCaption;

		/// <summary>
		/// Gets or sets the default message box caption.
		/// </summary>
		/// <value>The default message box caption.</value>
		public string DefaultMessageBoxCaption {
			get { return this.defaultMessageBoxCaption; }
			set { this.defaultMessageBoxCaption = value; }
		}

		/// <summary>
		/// Shows a dialog box containing the details of a handled exception.
		/// </summary>
		/// <param name="ex">An <see cref="Exception"/> that was handled.</param>
		/// <param name="caption">The message box caption.</param>
		public void ShowExceptionBox(Exception ex, string caption = null) {
			// A null exception shows nothing.
			if (ex == null) return;

			// Attempt to locate a relevant inner exception
			while (ex.InnerException != null)
				ex = ex.InnerException;
			
			// Write message
			StringBuilder text = new StringBuilder();
			text.AppendLine("An unexpected error occurred:");
			text.AppendLine(ex.Message);
			text.AppendLine();
			text.Append("If you think this is a problem with the application, please report the issue to support@vendor.example with steps to repro the problem.");
			
			this.ShowMessageBox(text.ToString(), caption, MessageBoxButton.OK, MessageBoxImage.Asterisk);
		}

		/// <summary>
		/// Displays a message box that has a message, title bar caption, button, and icon; and returns the result.
		/// </summary>
		/// <param name="messageBoxText">A <see cref="T:System.String"/> that specifies the text to display.</param>
		/// <param name="caption">A <see cref="T:System.String"/> that specifies the title bar caption to display.</param>
		/// <param name="button">A <see cref="T:System.Windows.MessageBoxButton"/> value that specifies which button or buttons to display.</param>
		/// <param name="icon">A <see cref="T:System.Windows.MessageBoxImage"/> value that specifies the icon to display.</param>
		/// <param name="defaultResult">A <see cref="T:System.Windows.MessageBoxResult"/> value that specifies the default result of the message box.</param>
		public MessageBoxResult ShowMessageBox(string messageBoxText, string caption = null, MessageBoxButton button = MessageBoxButton.OK, MessageBoxImage icon = System.Windows.MessageBoxImage.Asterisk, MessageBoxResult defaultResult = MessageBoxResult.None) {
			// An explicit empty caption is kept; only null falls back to the default.
			string title = (caption ?? this.DefaultMessageBoxCaption);
			return MessageBox.Show(messageBoxText, title, button, icon, defaultResult);
		}
		
		/// <summary>
		/// Displays a modal window using a given view model.
		/// </summary>
		/// <param name="viewModel">The view model to use.</param>
		/// <param name="owner">The window that owns this view.</param>
		public bool? ShowModalWindow(IDialogWindowViewModel viewModel, Window owner) {
			// The owner may be null, which leaves the dialog unowned.
			if (null == viewModel)
				throw new ArgumentNullException("viewModel");

			Window view = viewModel.View;
			if (null == view)
				throw new InvalidOperationException("The provided view model does not have an associated view.");
			
			view.Owner = owner;
			// Blocks until the window closes and returns its DialogResult, which is null when it
			// was closed without setting one.
			return view.ShowDialog();
		}
	}
}
