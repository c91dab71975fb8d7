namespace QuaneniaSoftware.Text.Languages.Python.Resolution {
	using QuaneniaSoftware.Text.Languages.Python.Reflection;

	/// <summary>
	/// Defines the resolution of a variable.
	/// </summary>
	public interface IVariableResolverResult : IResolverResult {

		/// <summary>
		/// Gets the resolved variable.
		/// </summary>
		IVariableDefinition Variable { get; }

	}

}
