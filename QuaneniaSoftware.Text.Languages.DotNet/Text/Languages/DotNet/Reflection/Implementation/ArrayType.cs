using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {

	/// <summary>
	/// Represents an array type of an element type and a rank.
	/// </summary>
	internal class ArrayType : WrappedTypeDefinitionBase {

		private IQualifiedName qualifiedName;
		private int rank;

		/// <summary>
		/// Initializes a new instance of the <see cref="ArrayType"/> class.
		/// </summary>
		/// <param name="elementType">The element type.</param>
		/// <param name="rank">The number of dimensions.</param>
		public ArrayType(ITypeDefinition elementType, int rank) : base(elementType) {
			this.rank = rank;
		}

		/// <summary>
		/// Gets the number of dimensions of the array.
		/// </summary>
		/// <value>The array rank.</value>
		public override int ArrayRank {
			get { return this.rank; }
		}

		/// <summary>
		/// Gets the element type.
		/// </summary>
		/// <value>The element type.</value>
		public override ITypeDefinition ElementType {
			get { return this.WrappedTypeDefinition; }
		}

		/// <summary>
		/// Gets whether the type is an array, which it is.
		/// </summary>
		public override bool IsArray {
			get { return true; }
		}

		/// <summary>
		/// Gets whether the type is a by-reference type, which it is not.
		/// </summary>
		public override bool IsByReference {
			get { return false; }
		}

		/// <summary>
		/// Gets whether the type is a pointer, which it is not.
		/// </summary>
		public override bool IsPointer {
			get { return false; }
		}

		/// <summary>
		/// Gets the name, the element type name followed by the rank specifier, e.g. "Int32[,]".
		/// </summary>
		public override string Name {
			get { return base.Name + "[" + new string(',', this.rank - 1) + "]"; }
		}

		/// <summary>
		/// Gets the qualified name: the element type's name with this array's rank specifier put
		/// before its own, so the first specifier is the outermost array.
		/// </summary>
		public override IQualifiedName QualifiedName {
			get {
				if (this.qualifiedName == null) {
					IQualifiedName elementName = base.QualifiedName;
					if (elementName != null) {
						List<ISimpleName> newIdentifiers = new List<ISimpleName>();
						if (elementName.HasIdentifiers) {
							foreach (ISimpleName identifier in elementName.Identifiers)
								newIdentifiers.Add(identifier.Clone());
						}

						List<int> newArrayRankSpecifiers = new List<int>();
						newArrayRankSpecifiers.Add(this.rank);
						if (elementName.HasArrayRankSpecifiers)
							newArrayRankSpecifiers.AddRange(elementName.ArrayRankSpecifiers);

						this.qualifiedName = new QualifiedName(elementName.Alias, elementName.IsGlobal, newArrayRankSpecifiers.ToArray(), elementName.PointerLevel, newIdentifiers.ToArray());
					}
				}
				return this.qualifiedName;
			}
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>A <see cref="System.String"/> that represents this instance.</returns>
		public override string ToString() {
			return "ArrayType[ElementType=" + this.ElementType + ", Rank=" + this.rank + "]";
		}
	}

}
