namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	/// <summary>
	/// Method definition whose parameter list and return type are filled in directly through the
	/// internal fields.
	/// </summary>
	internal class MethodDefinition : TypeMemberDefinitionBase {
		internal ParameterDefinitionCollection parameters;
		internal ITypeReference returnType;

		#region Common Properties

		/// <summary>
		/// Gets the <see cref="IParameterDefinitionCollection"/> for this member definition.
		/// </summary>
		/// <value>The <see cref="IParameterDefinitionCollection"/> for this member definition.</value>
		public override IParameterDefinitionCollection Parameters {
			get {
				// A null field means no parameters; the shared empty collection is returned so
				// callers never see null.
				if (this.parameters == null)
					return ParameterDefinitionCollection.Empty;
				return this.parameters;
			}
		}

		/// <summary>
		/// Gets the return <see cref="ITypeReference"/> for this member definition.
		/// </summary>
		/// <value>The return <see cref="ITypeReference"/> for this member definition.</value>
		/// <remarks>The value will be <see langword="null"/> for constructors and destructors as well as other idioms such as B.A.S.I.C. subroutines and C# void methods.</remarks>
		public override ITypeReference ReturnType {
			get {
				return this.returnType;
			}
		}
		#endregion
	}
}
