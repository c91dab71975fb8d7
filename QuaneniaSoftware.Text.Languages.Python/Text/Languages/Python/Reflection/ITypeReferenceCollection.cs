namespace QuaneniaSoftware.Text.Languages.Python.Reflection {
	using System.Diagnostics.CodeAnalysis;
	using QuaneniaSoftware.Text.Utility;
	using System;

	/// <summary>
	/// Represents a collection of type references.
	/// </summary>
	public interface ITypeReferenceCollection : IObservableCollection<ITypeReference> {

		/// <summary>
		/// Gets the <see cref="ITypeReference"/> with the specified name.
		/// </summary>
		/// <param name="name">The case-sensitive name of the corresponding type reference to look for.</param>
		/// <returns>
		/// The corresponding object, if it exists in the collection; otherwise, <see langword="null"/>.
		/// </returns>
		/// <exception cref="ArgumentNullException"><paramref name="name"/> is <see langword="null"/>.</exception>
		ITypeReference this[string name] { get; }

	}

}
