using System;
using System.Windows;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using QuaneniaSoftware.Windows.Themes;

namespace QuaneniaSoftware.Tools.LanguageDesigner {
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	public partial class App : Application {

		/// <summary>
		/// Called when the application's dispatcher encounters an unhandled exception.
		/// </summary>
		private void OnAppDispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e) {
			// Use the inner exception details, if present
			Exception exception = e.Exception;
			while (exception.InnerException != null) exception = exception.InnerException;

			// Display the error and shutdown
			string innerMessage = string.Format("An unhandled exception occurred:\r\n{0}\r\n\r\n{1}", exception.Message, exception.StackTrace);
			// The message shows only the innermost exception, so wrapper exceptions such as
			// TargetInvocationException do not hide the real cause.
			MessageBox.Show(innerMessage, "Language Designer", MessageBoxButton.OK, MessageBoxImage.Error);
			// Any unhandled UI exception ends the process with exit code -1 once the user closes
			// the message box.
			this.Shutdown(-1);
			// Marking the exception handled stops WPF from also applying its default crash
			// behavior after the shutdown request.
			e.Handled = true;
		}

		/// <summary>
		/// Raises the <see cref="System.Windows.Application.Startup"/> event.
		/// </summary>
		/// <param name="e">A <see cref="StartupEventArgs"/> that contains the event data.</param>
		/// <remarks>
		/// This method is invoked whenever <see cref="System.Windows.Application.Startup"/> is raised.
		/// A <see cref="Startup"/> event occurs when the application starts, which is the desirable place to create
		/// and show the main window, etc.
		/// </remarks>
		protected override void OnStartup(StartupEventArgs e) {
			// Set the theme
			this.DispatcherUnhandledException += new System.Windows.Threading.DispatcherUnhandledExceptionEventHandler(OnAppDispatcherUnhandledException);
			// BeginUpdate and EndUpdate batch the catalog registration and theme switch so styles
			// are applied once, and the finally block keeps the theme manager from staying in
			// update mode if registration throws.
			ThemeManager.BeginUpdate();
			try {
				// The Office theme catalog has to be registered before CurrentTheme names one of
				// its themes.
				ThemeCatalogRegistrarBase<ThemesOfficeThemeCatalog>.Register();
				ThemeManager.AreNativeThemesEnabled = true;
				ThemeManager.CurrentTheme = ThemeName.Office2010Blue.ToString();
			}
			finally {
				ThemeManager.EndUpdate();
			}

			// Override the default dispatcher to allow all parsing to occur in a separate thread
			AmbientParseRequestDispatcherProvider.Dispatcher = new ThreadedParseRequestDispatcher();

			// The theme and the parse dispatcher are set before the base call and before the shell
			// exists, so the first window and the first parse already use them.
			base.OnStartup(e);

			// Create the Bootstrapper
			Bootstrapper bootstrapper = new Bootstrapper();
			// Run builds the container, the region mappings, the shell and the modules, and it
			// shows the shell itself, so no StartupUri is set in App.xaml.
			bootstrapper.Run();
		}

	}

}
