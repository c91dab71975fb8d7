using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {

	/// <summary>
	/// Represents a context in which navigable symbols are requested, identified by its key.
	/// </summary>
	public class NavigableRequestContext : INavigableRequestContext {

		/// <summary>
		/// Initializes a new instance of the <see cref="NavigableRequestContext"/> class.
		/// </summary>
		/// <param name="key">The string key that identifies the context.</param>
		public NavigableRequestContext(string key) {
			if (key == null)
				throw new ArgumentNullException("key");
			this.Key = key;
		}

		/// <summary>
		/// Gets the string key that identifies the context.
		/// </summary>
		public string Key { get; private set; }

		/// <summary>
		/// Returns the key of the context.
		/// </summary>
		/// <returns>The key of the context.</returns>
		public override string ToString() {
			return this.Key;
		}

	}

}
