namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	using System;

	/// <summary>
	/// Constructor standing in for the one a type gets when it declares none.
	/// </summary>
	internal class ImplicitDefaultConstructorDefinition : ConstructorDefinition {

		/// <summary>
		/// Initializes a new instance of the ImplicitDefaultConstructorDefinition class.
		/// </summary>
		/// <param name="declaringType">The <see cref="ITypeDefinition"/> that declared this member definition.</param>
		public ImplicitDefaultConstructorDefinition(ITypeDefinition declaringType) {
			this.declaringType = declaringType;
			// Always public with no parameters and a null return type, matching the constructor
			// the language would supply.
			this.flags = Flags.IsConstructor | Flags.IsPublic;
			// ".ctor" is the runtime name for instance constructors.
			this.name = ".ctor";
		}

		/// <summary>
		/// Gets a value indicating whether this member definition is an implicit default constructor.
		/// </summary>
		/// <value>
		/// Returns <c>true</c> if this member definition is an implicit default constructor; otherwise, <c>false</c>.
		/// </value>
		public override bool IsImplicitDefaultConstructor {
			get {
				return true;
			}
		}
	}
}
