namespace QuaneniaSoftware.Text {

	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Provides the kind of a text change, such as typing or deleting.
	/// </summary>
	public interface ITextChangeType : IKeyedObject {
	}
}
