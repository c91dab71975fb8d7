namespace QuaneniaSoftware.Text.Languages.Python.Resolution {
	using QuaneniaSoftware.Text.Languages.Python.Reflection;

	/// <summary>
	/// Defines the resolution of a field.
	/// </summary>
	public interface IFieldResolverResult : IResolverResult {

		/// <summary>
		/// Gets the resolved field.
		/// </summary>
		IFieldDefinition Field { get; }

	}

}
