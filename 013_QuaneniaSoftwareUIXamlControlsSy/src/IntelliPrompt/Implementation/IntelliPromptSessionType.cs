namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {

	using System;
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Represents a class that maintains information about a specific type of IntelliPrompt session.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Intelli")]
	public class IntelliPromptSessionType : IIntelliPromptSessionType, IKeyedObject {

		/// <summary>
		/// Initializes a new instance of the IntelliPromptSessionType class.
		/// </summary>
		/// <param name="key">The unique key that identifies the session type.</param>
		public IntelliPromptSessionType(string key) : this(key, false) {
		}

		/// <summary>
		/// Initializes a new instance of the IntelliPromptSessionType class.
		/// </summary>
		/// <param name="key">The unique key that identifies the session type.</param>
		/// <param name="areMultipleSessionsAllowed">A value indicating whether multiple sessions of this type may occur simultaneously.</param>
		public IntelliPromptSessionType(string key, bool areMultipleSessionsAllowed) {
			// A null key is rejected so the hash code can always be computed; an empty string is
			// still accepted.
			if (key == null)
				throw new ArgumentNullException("key");
			this.Key = key;
			// The single-argument constructor passes false here, so only one session of that type
			// is allowed at a time.
			this.AreMultipleSessionsAllowed = areMultipleSessionsAllowed;
		}

		/// <summary>
		/// Gets a value indicating whether multiple sessions of this type may occur simultaneously.
		/// </summary>
		/// <value>
		/// <c>true</c> if multiple sessions may occur simultaneously; otherwise, <c>false</c>.
		/// </value>
		public bool AreMultipleSessionsAllowed { get; private set; }

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="T:System.Object"></see>.
		/// </returns>
		public override int GetHashCode() {
			// Key is never null after construction and has only a private setter, so this never
			// throws and stays stable while the instance sits in a hashed collection.
			return (this.Key).GetHashCode();
		}

		/// <summary>
		/// Gets the unique key that identifies the session type.
		/// </summary>
		/// <value>The session type key as a <see cref="string"/>.</value>
		public string Key { get; private set; }

	}

}
