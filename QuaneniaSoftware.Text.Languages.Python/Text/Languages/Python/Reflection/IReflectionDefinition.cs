namespace QuaneniaSoftware.Text.Languages.Python.Reflection {
	/// <summary>
	/// Defines programmable reflection object.
	/// </summary>
	public interface IReflectionDefinition {

		/// <summary>
		/// Gets the name.
		/// </summary>
		string Name { get; }

	}

}
