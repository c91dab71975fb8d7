namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {

	/// <summary>
	/// Represents a property definition; indexers carry parameters.
	/// </summary>
	internal class PropertyDefinition : TypeMemberDefinitionBase {
		internal ParameterDefinitionCollection parameters;
		internal ITypeReference returnType;

		#region Common Properties

		/// <summary>
		/// Gets the index parameters of the property.
		/// </summary>
		/// <value>The index parameters; empty for a property that is not an indexer.</value>
		public override IParameterDefinitionCollection Parameters {
			get {
				if (this.parameters == null)
					return ParameterDefinitionCollection.Empty;
				return this.parameters;
			}
		}

		/// <summary>
		/// Gets the type of the property.
		/// </summary>
		/// <value>The type of the property.</value>
		public override ITypeReference ReturnType {
			get { return this.returnType; }
		}

		#endregion
	}
}
