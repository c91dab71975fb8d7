using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Text {

	/// <summary>
	/// Provides the base requirements for a classification type, which names a kind of text (comment, keyword, ...)
	/// to which a highlighting style can be assigned.
	/// </summary>
	public interface IClassificationType : IKeyedObject {

		/// <summary>
		/// Gets the description of the classification type.
		/// </summary>
		/// <value>The description of the classification type.</value>
		string Description { get; }

	}

}
