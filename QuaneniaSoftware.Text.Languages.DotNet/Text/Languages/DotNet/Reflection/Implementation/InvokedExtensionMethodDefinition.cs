namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	using System;

	/// <summary>
	/// Represents a definition for an invoked extension method.
	/// </summary>
	internal class InvokedExtensionMethodDefinition : WrappedTypeMemberDefinitionBase {
		/// <summary>
		/// The type the method is invoked on, kept apart from the wrapped method definition; it may
		/// be null.
		/// </summary>
		private ITypeDefinition extensionType;
		
		/// <summary>
		/// Initializes a new instance of the InvokedExtensionMethodDefinition class.
		/// </summary>
		/// <param name="wrappedMemberDef">The wrapped <see cref="ITypeMemberDefinition"/>.</param>
		/// <param name="extensionType">The extension <see cref="ITypeDefinition"/> being invoked.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="wrappedMemberDef"/> is <see langword="null"/></exception>
		public InvokedExtensionMethodDefinition(ITypeMemberDefinition wrappedMemberDef, ITypeDefinition extensionType) : base(wrappedMemberDef) {
			this.extensionType = extensionType;
		}
		
		#region Common Properties

		/// <summary>
		/// Gets a value indicating whether this member definition is an extension member and its extention <see cref="ITypeDefinition"/>.
		/// </summary>
		/// <value>
		/// The extention <see cref="ITypeDefinition"/> being invoked if this member definition is an extension member; otherwise, <c>null</c>.
		/// </value>
		/// <remarks>The value for an invlid extension method will be <see langword="null"/>.</remarks>
		public override ITypeDefinition ExtensionType {
			get {
				return this.extensionType;
			}
		}
		#endregion
		
		/// <summary>
		/// Returns a <see cref="T:System.String"/> that represents this instance.
		/// </summary>
		/// <returns>A <see cref="T:System.String"/> that represents this instance.</returns>
		public override string ToString() {
			return "InvokedExtensionMethodDefinition[Name=" + this.Name + "]";
		}
	}
}
