namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation
{

	/// <summary>
	///  Represents a constructor definition.
	/// </summary>
	internal class ConstructorDefinition : TypeMemberDefinitionBase
	{

		// Members
		internal ParameterDefinitionCollection parameters;

		/// <summary>
		/// Gets the parameter definitions for this member definition.
		/// </summary>
		/// <value>The parameter definitions for this member definition or <strong>null</strong> if there aren't any.</value>
		public override IParameterDefinitionCollection Parameters {
			get {
				if (parameters == null)
					return ParameterDefinitionCollection.Empty;
				return parameters;
			}
		}

		/// <summary>
		/// Gets a reference to the declared type of this member.
		/// </summary>
		/// <value>A reference to the declared type of this member or null if there isn't one.</value>
		public override ITypeReference ReturnType {
			get {
				// A constructor's return type is the type that declares it.
				return DeclaringType;
			}
		}

	}

}
