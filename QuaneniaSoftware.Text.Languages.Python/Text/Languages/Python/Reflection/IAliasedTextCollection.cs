namespace QuaneniaSoftware.Text.Languages.Python.Reflection {
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Represents a collection of aliased texts.
	/// </summary>
	public interface IAliasedTextCollection : IObservableCollection<IAliasedText> {
	}

}
