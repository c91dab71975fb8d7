using System;

namespace QuaneniaSoftware.Text.Implementation {

	/// <summary>
	/// Represents a classification type, which names a kind of text (comment, keyword, ...) to which a highlighting
	/// style can be assigned.
	/// </summary>
	public class ClassificationType : IClassificationType {

		/// <summary>
		/// Initializes a new instance of the <c>ClassificationType</c> class whose description is its key.
		/// </summary>
		/// <param name="key">The key that identifies the classification type.</param>
		public ClassificationType(string key) : this(key, key) {}

		/// <summary>
		/// Initializes a new instance of the <c>ClassificationType</c> class.
		/// </summary>
		/// <param name="key">The key that identifies the classification type.</param>
		/// <param name="description">The description of the classification type.</param>
		public ClassificationType(string key, string description) {
			if (key == null)
				throw new ArgumentNullException("key");
			this.Key = key;
			this.Description = description;
		}

		/// <summary>
		/// Gets the description of the classification type.
		/// </summary>
		/// <value>The description of the classification type.</value>
		public string Description { get; private set; }

		/// <summary>
		/// Gets the key that identifies the classification type.
		/// </summary>
		/// <value>The key that identifies the classification type.</value>
		public string Key { get; private set; }

		/// <summary>
		/// Returns the key of the classification type.
		/// </summary>
		/// <returns>The key of the classification type.</returns>
		public override string ToString() {
			return this.Key;
		}

	}

}
