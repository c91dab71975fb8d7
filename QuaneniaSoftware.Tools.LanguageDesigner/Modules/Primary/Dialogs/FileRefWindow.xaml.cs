/*
 * Lets the user describe a file reference either as a manifest resource (stream name plus optional
 * assembly name) or as a file path. The choice is made by radio index 1 or 2. The constructor
 * pre-fills the text boxes from an existing reference. OK builds a new FileRef from the selected
 * option and exposes it through the FileRef property, leaving the input reference untouched.
 */
using System.Windows;
using QuaneniaSoftware.Text.LanguageSerialization;
using System;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Dialogs {
	/// <summary>
	/// FileRefWindow
	/// </summary>
	public partial class FileRefWindow : Window {

		private FileRef resultFileRef;

		/// <summary>
		/// Initializes a new instance of the <see cref="FileRefWindow"/> class.
		/// </summary>
		public FileRefWindow(FileRef fileRef) {
			this.InitializeComponent();

			// Configure the window
			int radioButtonIndex = -1;
			// When both a resource name and a file path are set, index 1 wins, because index 2 is
			// taken only while the index is still -1. Both text boxes are still filled.
			if (fileRef != null) {
				if (!string.IsNullOrEmpty(fileRef.ManifestResourceStreamName)) {
					if (radioButtonIndex == -1) radioButtonIndex = 1;
					this.manifestResourceStreamNameTextBox.Text = fileRef.ManifestResourceStreamName.Trim();
					if (!string.IsNullOrEmpty(fileRef.AssemblyName)) this.assemblyNameTextBox.Text = fileRef.AssemblyName.Trim();
				}			
				if (!string.IsNullOrEmpty(fileRef.FilePath)) {
					if (radioButtonIndex == -1) radioButtonIndex = 2;
					this.filePathTextBox.Text = fileRef.FilePath.Trim();
				}			
			}
			// With no usable input, the list keeps its markup-defined selection.
			if (radioButtonIndex != -1) this.refTypeRadioButtonList.SelectedIndex = radioButtonIndex;
		}

		private void OnOkButtonClick(object sender, RoutedEventArgs e) {
			this.resultFileRef = null;
			// For an index other than 1 or 2, no case matches. The dialog still closes with true
			// and FileRef stays null.
			switch (this.refTypeRadioButtonList.SelectedIndex) {
				case 1:
					if (string.IsNullOrEmpty(this.manifestResourceStreamNameTextBox.Text)) {
						MessageBox.Show("Please enter a manifest resource stream name.", "Invalid Data", MessageBoxButton.OK, MessageBoxImage.Exclamation);
						return;
					}
					else
						this.resultFileRef = new FileRef { ManifestResourceStreamName = this.manifestResourceStreamNameTextBox.Text.Trim(), AssemblyName = this.assemblyNameTextBox.Text.Trim() };
					break;
				case 2:
					if (string.IsNullOrEmpty(this.filePathTextBox.Text)) {
						MessageBox.Show("Please enter a file path.", "Invalid Data", MessageBoxButton.OK, MessageBoxImage.Exclamation);
						return;
					}
					else
						this.resultFileRef = new FileRef { FilePath = this.filePathTextBox.Text.Trim() };
					break;
			}

			this.DialogResult = true;
			this.Close();
		}
		
		/// <summary>
		/// Returns null until OK succeeds with option 1 or 2.
		/// </summary>
		public FileRef FileRef {
			get { 
				return this.resultFileRef; 
			}
		}

	}
}
