namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	/// <summary>
	/// Method definition that also carries its own type parameters.
	/// </summary>
	internal class GenericMethodDefinition : MethodDefinition {
		internal TypeParameterCollection typeParameters;

		#region Common Properties

		/// <summary>
		/// Gets the <see cref="ITypeParameterCollection"/> for this member definition.
		/// </summary>
		/// <value>The <see cref="ITypeParameterCollection"/> for this member definition.</value>
		public override ITypeParameterCollection TypeParameters {
			get {
				// No type parameters yet reads as the shared empty collection rather than null.
				if (this.typeParameters == null)
					return TypeParameterCollection.Empty;
				return this.typeParameters;
			}
		}
		#endregion
	}
}
