namespace QuaneniaSoftware.Text.Utility {

	using System;

	/// <summary>
	/// Provides data for the change of a string property.
	/// </summary>
	public class StringPropertyChangedEventArgs : EventArgs {

		private string newValue;
		private string oldValue;

		/// <summary>
		/// Initializes a new instance of the <see cref="StringPropertyChangedEventArgs"/> class.
		/// </summary>
		/// <param name="oldValue">The value before the change.</param>
		/// <param name="newValue">The value after the change.</param>
		public StringPropertyChangedEventArgs(string oldValue, string newValue) {
			this.oldValue = oldValue;
			this.newValue = newValue;
		}

		/// <summary>
		/// Gets the value after the change.
		/// </summary>
		/// <value>The new value.</value>
		public string NewValue {
			get { return this.newValue; }
		}

		/// <summary>
		/// Gets the value before the change.
		/// </summary>
		/// <value>The old value.</value>
		public string OldValue {
			get { return this.oldValue; }
		}
	}
}
