using System;
using System.Windows.Input;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	/// <summary>
	/// Provides an implementation of <see cref="ICommand"/> that executes an <see cref="IEditAction"/>.
	/// </summary>
	public class EditActionCommand : ICommand {

		private IEditAction action;
		private string text;

		/// <summary>
		/// Occurs when the value returned by <see cref="CanExecute"/> may have changed.
		/// </summary>
		public event EventHandler CanExecuteChanged;

		/// <summary>
		/// Initializes a new instance of the <see cref="EditActionCommand"/> class.
		/// </summary>
		/// <param name="text">The text to display representing the command.</param>
		/// <param name="action">The <see cref="IEditAction"/> to wrap with the command.</param>
		public EditActionCommand(string text, IEditAction action) {
			// The action is required because CanExecute and Execute call it without a null check.
			if (action == null)
				throw new ArgumentNullException("action");
			this.text = text;
			this.action = action;
		}

		bool ICommand.CanExecute(object parameter) {
			// Whatever GetView returns for the command parameter is used as the view; a null
			// result makes the command report that it cannot run.
			return this.CanExecute(EditActionBase.GetView(parameter));
		}

		void ICommand.Execute(object parameter) {
			this.Execute(EditActionBase.GetView(parameter));
		}

		/// <summary>
		/// Returns the final target <see cref="IEditAction"/> represented by the command.
		/// </summary>
		/// <value>The action.</value>
		public IEditAction Action {
			get { return this.action; }
		}

		/// <summary>
		/// Determines if the UI element to which the command is attached is able to be executed.
		/// </summary>
		/// <param name="parameter">The <see cref="IEditorView"/> related to the integration.</param>
		/// <returns><c>true</c> if the UI element can be executed, otherwise <c>false</c>.</returns>
		public bool CanExecute(IEditorView parameter) {
			if (parameter == null)
				return false;
			return this.action.CanExecute(parameter);
		}

		/// <summary>
		/// Executes the UI element to which the command is attached.
		/// </summary>
		/// <param name="parameter">The <see cref="IEditorView"/> related to the integration.</param>
		public void Execute(IEditorView parameter) {
			// CanExecute is checked again, so a null view or an action that refuses the view makes
			// Execute do nothing instead of throwing.
			if (this.CanExecute(parameter))
				this.action.Execute(parameter);
		}

		/// <summary>
		/// Raises the <see cref="CanExecuteChanged"/> event.
		/// </summary>
		public void RaiseCanExecuteChanged() {
			// The handler is copied to a local first, so a subscriber removed between the check
			// and the call cannot cause a null invocation.
			var handler = this.CanExecuteChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// Returns the text displayed to represent the command.
		/// </summary>
		/// <value>The text displayed to represent the command.</value>
		public string Text {
			get { return this.text; }
		}

	}

}
