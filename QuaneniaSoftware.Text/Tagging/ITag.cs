namespace QuaneniaSoftware.Text.Tagging {

	/// <summary>
	/// Provides the base requirements for a tag, an object that a tagger attaches to a range of text.
	/// </summary>
	public interface ITag {
	}
}
