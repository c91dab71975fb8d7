using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt.Implementation {
	
	/// <summary>
	/// Represents an <see cref="IntelliPromptManager"/> session type.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Intelli")]
	public class IntelliPromptSessionType : IIntelliPromptSessionType {
		
		/// <summary>
		/// Initializes a new instance of the <see cref="IntelliPromptSessionType"/> class.
		/// </summary>
		/// <param name="key">The key.</param>
		public IntelliPromptSessionType(string key)
			: this(key, false) {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="IntelliPromptSessionType"/> class.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="areMultipleSessionsAllowed">If <see langword="true"/>, multiple sessions of this type are allowed at any given time.</param>
		public IntelliPromptSessionType(string key, bool areMultipleSessionsAllowed) {
			// A key is required because GetHashCode reads it.
			if (key == null)
				throw new System.ArgumentNullException(nameof(key));

			this.Key = key;
			this.AreMultipleSessionsAllowed = areMultipleSessionsAllowed;
		}

		/// <summary>
		/// Gets a value indicating if multiple sessions of this type are allowed at any given time.
		/// </summary>
		/// <value><see langword="true"/> if multiple sessions of this type are allowed at any given time; otherwise, <see langword="false"/>.</value>
		public bool AreMultipleSessionsAllowed { get; private set; }

		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
		/// <returns>A hash code for the current <see cref="T:System.Object"/>.</returns>
		public override int GetHashCode() {
			// Only the hash depends on the key. Equals is not overridden, so equality stays by
			// reference and session lookups need the same type instance.
			return this.Key.GetHashCode();
		}
		
		/// <summary>
		/// Gets the key for this subscription.
		/// </summary>
		/// <value>The key for this subscription.</value>
		public string Key { get; private set; }
	}
}
