using System.Collections.Generic;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views;
using Unity;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels {

	public class AddNewKeyWindowViewModel : DialogWindowViewModelBase<AddNewKeyWindowView> {

		private string newLineDelimitedKeys = string.Empty;
		private string title = "Add";

		/// <summary>
		/// Initializes a new instance of the <see cref="AddNewKeyWindowViewModel"/> class.
		/// </summary>
		/// <param name="container">An <see cref="IUnityContainer"/>.</param>
		public AddNewKeyWindowViewModel(IUnityContainer container) : base(container, new AddNewKeyWindowView()) {
		}

		/// <summary>
		/// Returns an Enumerator that iterates through the keys.
		/// </summary>
		/// <returns>
		/// An <see cref="IEnumerable&lt;System.String&gt;"/> that enumerates through the keys.
		/// </returns>
		public IEnumerable<string> GetKeys() {
			// Splitting on '\n' alone leaves a '\r' from Windows line breaks, which Trim removes.
			// The text is read when the caller iterates, not when GetKeys is called.
			foreach (var localKeyValue in newLineDelimitedKeys.Split('\n')) {
				// Whitespace-only lines are skipped, so "a\n\n b " yields "a" and "b".
				if (localKeyValue.Trim().Length > 0)
					yield return localKeyValue.Trim();
			}
		}

		/// <summary>
		/// Gets or sets the new line delimited keys.
		/// </summary>
		/// <value>The new line delimited keys.</value>
		public string NewLineDelimitedKeys {
			get { return newLineDelimitedKeys; }
			set {
				// Equal values raise no notification. Keep this non-null, since GetKeys splits it.
				if (value == newLineDelimitedKeys) return;
				newLineDelimitedKeys = value;
				OnPropertyChanged("NewLineDelimitedKeys");
			}
		}

		/// <summary>
		/// Gets or sets the title of the window.
		/// </summary>
		/// <value>The title.</value>
		public string Title {
			get { return title; }
			set {
				if (value == title) return;
				title = value;
				OnPropertyChanged("Title");
			}
		}

	}
}
