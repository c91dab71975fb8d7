using System;
using System.Xml;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	/// <summary>
	/// Provides the base class for an edit action that is performed on an <see cref="IEditorView"/>.
	/// </summary>
	/// <remarks>
	/// An edit action is reached through an <see cref="EditActionCommand"/> (see <see cref="EditorCommands"/>),
	/// a key binding, or <see cref="IEditorView.ExecuteEditAction"/>, and it can be recorded in a macro
	/// and persisted as XML through <see cref="ReadFromXml"/> and <see cref="WriteToXml"/>.
	/// </remarks>
	public abstract class EditActionBase : IEditAction {

		/// <summary>
		/// Returns whether the action can be performed on the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to examine.</param>
		/// <returns><c>true</c> if the action can be performed; otherwise, <c>false</c>.</returns>
		public virtual bool CanExecute(IEditorView view) {
			if (view == null)
				throw new ArgumentNullException("view");
			return true;
		}

		/// <summary>
		/// Gets whether the action may be recorded in a macro.
		/// </summary>
		/// <value><c>true</c> if the action may be recorded in a macro; otherwise, <c>false</c>.  The default is <c>true</c>.</value>
		public virtual bool CanRecordInMacro {
			get {
				return true;
			}
		}

		/// <summary>
		/// Performs the action on the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to act on.</param>
		public abstract void Execute(IEditorView view);

		/// <summary>
		/// Returns the <see cref="IEditorView"/> that a command parameter stands for.
		/// </summary>
		/// <param name="parameter">The command parameter: an <see cref="IEditorView"/>, or a <see cref="SyntaxEditor"/> whose active view is used.</param>
		/// <returns>The <see cref="IEditorView"/>, if one is found; otherwise, <see langword="null"/>.</returns>
		public static IEditorView GetView(object parameter) {
			IEditorView view = parameter as IEditorView;
			if (view != null)
				return view;

			SyntaxEditor syntaxEditor = parameter as SyntaxEditor;
			if (syntaxEditor != null)
				return syntaxEditor.ActiveView;

			return null;
		}

		/// <summary>
		/// Gets the string key that identifies the action, which is its type name.
		/// </summary>
		/// <value>The string key that identifies the action.</value>
		public virtual string Key {
			get {
				return this.GetType().Name;
			}
		}

		/// <summary>
		/// Reads the settings of the action from the current element of an XML reader.
		/// </summary>
		/// <param name="reader">The <see cref="XmlReader"/> to read from.</param>
		/// <remarks>The base action has no settings to read.</remarks>
		public virtual void ReadFromXml(XmlReader reader) {
			if (reader == null)
				throw new ArgumentNullException("reader");
		}

		/// <summary>
		/// Returns the string representation of the action.
		/// </summary>
		/// <returns>The string representation of the action.</returns>
		public override string ToString() {
			return this.Key;
		}

		/// <summary>
		/// Writes the settings of the action as attributes of the current element of an XML writer.
		/// </summary>
		/// <param name="writer">The <see cref="XmlWriter"/> to write to.</param>
		/// <remarks>The base action has no settings to write.</remarks>
		public virtual void WriteToXml(XmlWriter writer) {
			if (writer == null)
				throw new ArgumentNullException("writer");
		}

	}

}
