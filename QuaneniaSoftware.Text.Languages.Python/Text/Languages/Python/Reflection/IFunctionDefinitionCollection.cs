namespace QuaneniaSoftware.Text.Languages.Python.Reflection {
	using System;
	using QuaneniaSoftware.Text.Utility;
	using System.CodeDom.Compiler;

	/// <summary>
	/// Represents a collection of function definitions.
	/// </summary>
	public interface IFunctionDefinitionCollection : IObservableCollection<IFunctionDefinition> {

		/// <summary>
		/// Gets the <see cref="IReflectionDefinition"/> with the specified name.
		/// </summary>
		/// <param name="name">The case-sensitive name of the corresponding reflection object to look for.</param>
		/// <returns>
		/// The corresponding object, if it exists in the collection; otherwise, <see langword="null"/>.
		/// </returns>
		/// <exception cref="ArgumentNullException"><paramref name="name"/> is <see langword="null"/>.</exception>
		IFunctionDefinition this[string name] { get; }

	}

}
