namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	/// <summary>
	/// Generic type definition whose name carries the arity suffix.
	/// </summary>
	internal class GenericTypeDefinition : TypeDefinition {
		internal TypeParameterCollection typeParameters;
		
		#region Common Properties

		/// <summary>
		/// Gets the name of this type.
		/// </summary>
		/// <value>The name of this type.</value>
		public override string Name {
			get {
				// The arity suffix follows the runtime form: a type declared as List with one type
				// parameter reads as "List`1", and one with no type parameters reads as "List".
				int count = this.TypeParameters.Count;
				if (count == 0)
					return base.Name;
				return base.Name + "`" + count;
			}
		}

		/// <summary>
		/// Gets the <see cref="ITypeParameterCollection"/> for this member definition.
		/// </summary>
		/// <value>The <see cref="ITypeParameterCollection"/> for this member definition.</value>
		/// <remarks>The value will be non-null for generic methods and generic types.</remarks>
		public override ITypeParameterCollection TypeParameters {
			get {
				if (this.typeParameters == null) 
					return TypeParameterCollection.Empty;
				return this.typeParameters;
			}
		}
		#endregion
	}
}
