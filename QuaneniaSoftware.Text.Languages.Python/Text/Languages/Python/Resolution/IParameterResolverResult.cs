namespace QuaneniaSoftware.Text.Languages.Python.Resolution {
	using QuaneniaSoftware.Text.Languages.Python.Reflection;

	/// <summary>
	/// Defines the resolution of a parameter.
	/// </summary>
	public interface IParameterResolverResult : IResolverResult {

		/// <summary>
		/// Gets the resolved parameter.
		/// </summary>
		IParameterDefinition Parameter { get; }

	}

}
