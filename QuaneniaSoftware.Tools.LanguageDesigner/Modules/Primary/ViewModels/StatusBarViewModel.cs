using Unity;
using QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.Views;

namespace QuaneniaSoftware.Tools.LanguageDesigner.Modules.Primary.ViewModels {
	/// <summary>Provides a ViewModel for the StatusBarView.</summary>
	public class StatusBarViewModel: ViewModelBase<StatusBarView> {

		private int editorCharacterNumber;
		private int editorColumnNumber;
		private int editorLineNumber;
		/// <summary>
		/// The status message starts as "Ready", and assigning null to Message restores that same
		/// text rather than storing null.
		/// </summary>
		private object message = "Ready";

		/// <summary>Initializes a new instance of the StatusBarViewModel class.</summary>
		/// <param name="container">An <see cref="IUnityContainer" /> instance.</param>
		public StatusBarViewModel(IUnityContainer container) : base(container, new StatusBarView()) {
		}

		/// <summary>Gets or sets the number of the character that has the caret.</summary>
		/// <value>A number</value>
		public int EditorCharacterNumber {
			get { return this.editorCharacterNumber; }
			set {
				// Setting the same value again raises no change notification, so bindings only
				// refresh on a real change.
				if (this.editorCharacterNumber == value) return;
				this.editorCharacterNumber = value;
				this.OnPropertyChanged("EditorCharacterNumber");
			}
		}

		/// <summary>Gets or sets the column number of the character that has the caret.</summary>
		/// <value>A number</value>
		public int EditorColumnNumber {
			get { return this.editorColumnNumber; }
			set {
				if (this.editorColumnNumber == value) return;
				this.editorColumnNumber = value;
				this.OnPropertyChanged("EditorColumnNumber");
			}
		}

		/// <summary>Gets or sets the number of the line that has the caret.</summary>
		/// <value>A number</value>
		public int EditorLineNumber {
			get { return this.editorLineNumber; }
			set {
				if (this.editorLineNumber == value) return;
				this.editorLineNumber = value;
				this.OnPropertyChanged("EditorLineNumber");
			}
		}
		
		/// <summary>Gets or sets the default status message.</summary>
		/// <value>An <see cref="Object"/> instance.</value>
		public object Message {
			get { return this.message; }
			set {
				value = value ?? "Ready";
				// Message is typed object, so this compares references, not string contents; an
				// equal but distinct string still counts as a change.
				if (this.message == value) return;
				this.message = value;
				this.OnPropertyChanged("Message");
			}
		}

		/// <summary>Updates the IsEditorActive flag.</summary>
		/// <param name="isEditorActive">Whether or not an editor is active.</param>
		public void UpdateEditorIsActive(bool isEditorActive) {
			this.View.UpdateEditorIsActive(isEditorActive);
			// Leaving the editor resets the message to "Ready" through the null handling in the
			// Message setter.
			if (!(isEditorActive)) this.Message = null;
		}
	}
}
