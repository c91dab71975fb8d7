using System;
using System.Text;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {

	/// <summary>
	/// Represents a reference to a Python type.
	/// </summary>
	public class TypeReference : ITypeReference, IReflectionDefinition {

		/// <summary>
		/// These fields are internal so code in the same assembly can fill an instance made with
		/// the parameterless constructor.
		/// </summary>
		internal IModuleReference declaringModule;
		internal string name;

		/// <summary>
		/// Initializes a new instance of the <see cref="TypeReference"/> class.
		/// </summary>
		internal TypeReference() {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TypeReference"/> class.
		/// </summary>
		/// <param name="modulePath">The module path in which the type is defined where items are separated by periods.</param>
		/// <param name="typeName">The type name.</param>
		public TypeReference(string modulePath, string typeName) : this() {
			// An empty type name also throws ArgumentNullException, not just null.
			if (string.IsNullOrEmpty(typeName))
				throw new ArgumentNullException("typeName");

			// A null or empty module path leaves DeclaringModule null, which callers must allow
			// for.
			if (!(string.IsNullOrEmpty(modulePath)))
				this.declaringModule = new ModuleReference(modulePath);

			this.name = typeName;
		}

		/// <summary>
		/// Gets the reference to the module in which the type is defined.
		/// </summary>
		/// <value>The module in which the type is defined.</value>
		public IModuleReference DeclaringModule { get { return this.declaringModule; } }

		/// <summary>
		/// Gets the name of the type.
		/// </summary>
		/// <value>The name of the type.</value>
		public string Name { get { return this.name; } }

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>A <see cref="System.String"/> that represents this instance.</returns>
		public override string ToString() {
			// Optimize the string building here since it may be called frequently
			StringBuilder stringBuilder = new StringBuilder();
			// Only the type name is printed; the declaring module is left out, so types of the
			// same name in different modules print the same.
			stringBuilder.Append("TypeReference[Name=");
			stringBuilder.Append(this.Name);
			stringBuilder.Append("]");

			return stringBuilder.ToString();
		}

	}
}
