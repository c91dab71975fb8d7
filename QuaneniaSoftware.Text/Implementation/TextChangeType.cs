namespace QuaneniaSoftware.Text.Implementation {

	/// <summary>
	/// Represents a kind of text change, identified by its key.
	/// </summary>
	internal class TextChangeType : ITextChangeType {

		private string key;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextChangeType"/> class.
		/// </summary>
		/// <param name="key">The key that identifies the type.</param>
		public TextChangeType(string key) {
			this.key = key;
		}

		/// <summary>
		/// Gets the key that identifies the type.
		/// </summary>
		public string Key {
			get { return this.key; }
		}

		/// <summary>
		/// Returns the key.
		/// </summary>
		public override string ToString() {
			return this.key;
		}
	}
}
