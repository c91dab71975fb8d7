namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {
	/// <summary>
	/// Represents a built-in field (defined at the class level).
	/// </summary>
	internal class BuiltinFieldDefinition : FieldDefinition, IVersionedReflectionDefinition {
		internal string docstring;

		/// <summary>
		/// Neither declaringType nor isStatic is set here, so they stay null and false.
		/// </summary>
		public BuiltinFieldDefinition(PythonVersionRange versionRange, string name, string docstring, ITypeDefinition typeDef) {
			this.VersionRange = versionRange;
			this.name = name;
			// "abc" becomes R"""abc""", and a null docstring stays null.
			this.docstring = (docstring != null) ? "R\"\"\"" + docstring + "\"\"\"" : null;
			this.type = typeDef;

			// Every built-in field belongs to Builtins.Module.
			this.declaringModule = Builtins.Module;
		}

		/// <summary>
		/// Gets the docstring.
		/// </summary>
		/// <returns>The simplified docstring, which has newlines replaced with spaces.</returns>
		public override string Docstring {
			get { return docstring; }
		}

		/// <summary>
		/// Gets the version range of the definition.
		/// </summary>
		public PythonVersionRange VersionRange { get; private set; }
	}
}
