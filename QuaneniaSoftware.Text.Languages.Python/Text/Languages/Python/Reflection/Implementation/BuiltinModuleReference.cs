using System;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {

	/// <summary>
	/// Represents a reference to a built-in Python module.
	/// </summary>
	internal class BuiltinModuleReference : IModuleReference, IReflectionDefinition {

		/// <summary>
		/// Initializes a new instance of the <see cref="BuiltinModuleReference"/> class.
		/// </summary>
		/// <param name="name">The name.</param>
		public BuiltinModuleReference(string name) {
			// The name is kept as given, with no null check, and Path compares against it exactly,
			// so "builtins" with any other casing gets a sub-path.
			this.Name = name;
		}

		/// <summary>
		/// Gets whether the module is built-in.
		/// </summary>
		/// <value>
		/// Always <c>true</c> for built-in Python types.
		/// </value>
		public bool IsBuiltin {
			// Every reference of this class stands for a module that has no source file on disk,
			// so callers can branch on this flag instead of testing the type.
			get {
				return true;
			}
		}

		/// <summary>
		/// Gets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name { get; private set; }
		
		/// <summary>
		/// Gets the package path.
		/// </summary>
		/// <value>Always <c>null</c> for built-in modules.</value>
		public string PackagePath {
			// There is no package folder behind a built-in module, so callers must handle a null
			// package path here.
			get {
				return null;
			}
		}

		/// <summary>
		/// Gets the logical path and file name of the module.
		/// </summary>
		/// <value>The logical path and file name of the module.</value>
		public string Path {
			// The builtins module itself maps to "[builtins]" and any other name to a child of it,
			// for example "array" gives "[builtins]\array"; the module is resolved under this
			// path.
			get {
				return "[builtins]" + (this.Name != "builtins" ? @"\" + this.Name : null);
			}
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>A <see cref="System.String"/> that represents this instance.</returns>
		public override string ToString() {
			// Optimize the string building here since it may be called frequently
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			// The output shows only the name, so two references with the same name print the same.
			stringBuilder.Append("BuiltinModuleReference[Name=");
			stringBuilder.Append(this.Name);
			stringBuilder.Append("]");
			return stringBuilder.ToString();
		}
	}
}
