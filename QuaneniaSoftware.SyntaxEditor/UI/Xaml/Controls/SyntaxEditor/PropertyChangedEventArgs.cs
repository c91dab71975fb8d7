using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides the old and new values of a property that changed.
	/// </summary>
	/// <typeparam name="T">The type of the property.</typeparam>
	public class PropertyChangedEventArgs<T> : EventArgs {

		/// <summary>
		/// Initializes a new instance of the <c>PropertyChangedEventArgs</c> class.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		public PropertyChangedEventArgs(T oldValue, T newValue) {
			this.OldValue = oldValue;
			this.NewValue = newValue;
		}

		/// <summary>
		/// Gets the new value.
		/// </summary>
		public T NewValue { get; private set; }

		/// <summary>
		/// Gets the old value.
		/// </summary>
		public T OldValue { get; private set; }

	}

}
