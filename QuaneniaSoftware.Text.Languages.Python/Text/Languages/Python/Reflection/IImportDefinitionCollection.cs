namespace QuaneniaSoftware.Text.Languages.Python.Reflection {
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Represents a collection of import definitions.
	/// </summary>
	public interface IImportDefinitionCollection : IObservableCollection<IImportDefinition> {
	}

}
