using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection {

	/// <summary>
	/// Represents an aliased object that has text.
	/// </summary>
	public interface IAliasedText {

		/// <summary>
		/// Gets the alias value.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Alias")]
		string Alias { get; }

		/// <summary>
		/// Gets the text.
		/// </summary>
		string Text { get; }

	}

}
