namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation
{
	/// <summary>
	/// Represents a constructed <see cref="ITypeReference"/> to a type definition.
	/// </summary>
	internal class ConstructedTypeReference : TypeReference
	{

		// Members
		internal TypeReferenceCollection typeArguments;

		/// <summary>
		/// Gets the name of this member.
		/// </summary>
		/// <value>The name of this member.</value>
		public override string Name {
			get {
				// Appends the backtick and argument count, so a reference to List with one
				// argument is named List`1.
				return base.Name + '`' + TypeArguments.Count;
			}
		}

		/// <summary>
		/// Gets the type arguments for this.
		/// </summary>
		/// <value>The type arguments for this.</value>
		public override ITypeReferenceCollection TypeArguments {
			get {
				if (typeArguments == null)
					return TypeReferenceCollection.Empty;
				return typeArguments;
			}
		}

	}

}
