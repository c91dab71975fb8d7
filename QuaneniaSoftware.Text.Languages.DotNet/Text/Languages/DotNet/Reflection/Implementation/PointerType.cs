using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	/// <summary>
	/// Represents a type that wraps another type definition that is a pointer type.
	/// </summary>
	internal class PointerType : WrappedTypeDefinitionBase {

		private IQualifiedName qualifiedName;

		/// <summary>
		/// Gets the pointer suffix.
		/// </summary>
		/// <value>The pointer suffix.</value>
		private static string Suffix {
			get { return "*"; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PointerType"/> class.
		/// </summary>
		/// <param name="elementType">An <see cref="ITypeDefinition"/> representing the element type.</param>
		public PointerType(ITypeDefinition elementType) : base(elementType) { }

		/// <summary>
		/// Gets the <see cref="ITypeDefinition"/> that underlies this instance.
		/// </summary>
		/// <value>The <see cref="ITypeDefinition"/> that underlies this instance.</value>
		public override ITypeDefinition ElementType { 
			get { return this.WrappedTypeDefinition; }
		}

		/// <summary>
		/// Gets a value indicating whether this object represents an array type.
		/// </summary>
		/// <value><see langword="true" /> if this object represents an array type; otherwise, <see langword="false" />.</value>
		public override bool IsArray {
			get { return false; }
		}

		/// <summary>
		/// Gets a value indicating whether this object represents a type passed by reference.
		/// </summary>
		/// <value><see langword="true" /> if this object represents a type passed by reference; otherwise, <see langword="false" />.</value>
		public override bool IsByReference {
			get { return false; }
		}

		/// <summary>
		/// Gets a value indicating whether this object represents a pointer type.
		/// </summary>
		/// <value><see langword="true" /> if this object represents a pointer type; otherwise, <see langword="false" />.</value>
		public override bool IsPointer {
			get { return true; }
		}
		
		/// <summary>
		/// Gets the name of the type definition.
		/// </summary>
		/// <value>The type declaration name if it is defined; otherwise, <see langword="null" />.</value>
		public override string Name {
			// For example, a wrapped type named "Int32" is shown as "Int32*".
			get { return base.Name + PointerType.Suffix; }
		}

		/// <summary>
		/// Gets a qualified name associated with the wrapped type.
		/// </summary>
		/// <value>An object that contains the fully qualified name of the type represented by the wrapped type definition.</value>
		public override IQualifiedName QualifiedName {
			get {
				// The result is cached after the first build. The identifiers and rank specifiers
				// are copied so that the wrapped name is left unchanged.
				if (this.qualifiedName == null) {
					this.qualifiedName = base.QualifiedName;
					if (this.qualifiedName != null) {
						List<ISimpleName> newIdentifiers = new List<ISimpleName>();
						{
							if (this.qualifiedName.HasIdentifiers) {
								foreach (ISimpleName identifier in this.qualifiedName.Identifiers) {
									newIdentifiers.Add(identifier.Clone());
								}
							}
						}

						List<int> newArrayRankSpecifiers = new List<int>();
						if (this.qualifiedName.HasArrayRankSpecifiers)
							newArrayRankSpecifiers.AddRange(this.qualifiedName.ArrayRankSpecifiers);

						// Every part is kept except PointerLevel, which goes up by one. For
						// example, an int with level 0 becomes int* with level 1.
						this.qualifiedName = new QualifiedName(this.qualifiedName.Alias, this.qualifiedName.IsGlobal, newArrayRankSpecifiers.ToArray(), this.qualifiedName.PointerLevel + 1, newIdentifiers.ToArray());
					}
				}
				return qualifiedName;
			}
		}

		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		/// <returns>A string representation of this instance.</returns>
		public override string ToString() {
			return "PointerType[ElementType=" + this.ElementType + "]";
		}
	}

}
