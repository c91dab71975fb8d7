using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace QuaneniaSoftware.Tools.Launcher
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window
	{

		/// <summary>
		/// Creates a new MainWindow.
		/// </summary>
		public MainWindow()
		{
			InitializeComponent();
		}


		/// <summary>
		/// Executed when a launch button is clicked.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">Event arguments.</param>
		private void OnLaunchButtonClick(object sender, RoutedEventArgs e)
		{
			// CodeBase is a URI, so LocalPath turns it into a file system path before its
			// directory is taken.
			Uri uri = new Uri(Assembly.GetEntryAssembly().GetName().CodeBase);
			string path = Path.GetDirectoryName(uri.LocalPath);

			var button = sender as Button;
			if (button != null)
			{
				// If the sender is not a Button, or its Tag is null or empty, path stays the
				// launcher's own folder and that folder is opened.
				var relativeFilePath = button.Tag as string;
				if (relativeFilePath != null && relativeFilePath.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
					path = relativeFilePath;
				else if (!String.IsNullOrEmpty(relativeFilePath))
				{
					path = Path.Combine(path, relativeFilePath);
					// A match on either a file or a directory counts as found.
					if (!File.Exists(path) && !Directory.Exists(path))
					{
						MessageBox.Show(
							String.Format(CultureInfo.CurrentCulture, "The file '{0}' was not found.  Please reinstall the product and make sure the option to install it was selected in the installer.", path),
							"File Not Found",
							MessageBoxButton.OK,
							MessageBoxImage.Exclamation
						);
						return;
					}
				}
			}

			try
			{
				System.Diagnostics.Process.Start(path);
			}
			catch (Exception ex)
			{
				// Any exception from starting the target is reported here and not rethrown.
				MessageBox.Show(
					String.Format(CultureInfo.CurrentCulture, "An error occurred while opening '{0}':\r\n" + ex.Message, path),
					"Error",
					MessageBoxButton.OK,
					MessageBoxImage.Exclamation
				);
			}
		}
	}
}
