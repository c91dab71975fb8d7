namespace QuaneniaSoftware.Text.Languages.Python.Resolution {

	/// <summary>
	/// Defines a resolver result that is a type.
	/// </summary>
	public interface ITypeResolverResult : IResolverResult {
	}

}
