using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	/// <summary>
	/// Provides the requirements for an action that can be performed on an <see cref="IEditorView"/>.
	/// </summary>
	public interface IEditAction : IKeyedObject {

		/// <summary>
		/// Returns whether the action can be performed on the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to examine.</param>
		/// <returns><c>true</c> if the action can be performed; otherwise, <c>false</c>.</returns>
		bool CanExecute(IEditorView view);

		/// <summary>
		/// Gets whether the action may be recorded in a macro.
		/// </summary>
		/// <value><c>true</c> if the action may be recorded in a macro; otherwise, <c>false</c>.</value>
		bool CanRecordInMacro { get; }

		/// <summary>
		/// Performs the action on the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to act on.</param>
		void Execute(IEditorView view);

	}

}
