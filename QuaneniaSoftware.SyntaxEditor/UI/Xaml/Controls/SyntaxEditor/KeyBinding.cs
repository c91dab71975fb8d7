using System;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using Windows.System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Binds a key and its modifier keys to the <see cref="IEditAction"/> they perform in a <see cref="SyntaxEditor"/>.
	/// </summary>
	public class KeyBinding {

		/// <summary>
		/// Initializes a new instance of the <see cref="KeyBinding"/> class.
		/// </summary>
		/// <param name="command">The <see cref="EditActionCommand"/> whose action the keys perform.</param>
		/// <param name="key">The key.</param>
		/// <param name="modifiers">The modifier keys that must be pressed with <paramref name="key"/>.</param>
		public KeyBinding(EditActionCommand command, VirtualKey key, VirtualKeyModifiers modifiers)
			: this((command != null ? command.Action : null), key, modifiers) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="KeyBinding"/> class.
		/// </summary>
		/// <param name="editAction">The <see cref="IEditAction"/> the keys perform.</param>
		/// <param name="key">The key.</param>
		/// <param name="modifiers">The modifier keys that must be pressed with <paramref name="key"/>.</param>
		public KeyBinding(IEditAction editAction, VirtualKey key, VirtualKeyModifiers modifiers) {
			if (editAction == null)
				throw new ArgumentNullException("editAction");

			this.EditAction = editAction;
			this.Key = key;
			this.Modifiers = modifiers;
		}

		/// <summary>
		/// Gets the <see cref="IEditAction"/> the keys perform.
		/// </summary>
		/// <value>The <see cref="IEditAction"/> the keys perform.</value>
		public IEditAction EditAction { get; private set; }

		/// <summary>
		/// Gets the key.
		/// </summary>
		/// <value>The key.</value>
		public VirtualKey Key { get; private set; }

		/// <summary>
		/// Gets the modifier keys that must be pressed with <see cref="Key"/>.
		/// </summary>
		/// <value>The modifier keys.</value>
		public VirtualKeyModifiers Modifiers { get; private set; }

	}

}
