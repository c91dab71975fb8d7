using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation
{

	/// <summary>
	/// Represents a reference to a type definition.
	/// </summary>
	internal class TypeReference : TypeBase
	{

		// Members
		internal IAssemblyName assemblyName;
		/// <summary>
		/// Set directly by Create and by object initializers rather than through a constructor.
		/// </summary>
		internal IQualifiedName qualifiedName;
		private ITypeReferenceCollection typeArguments;

		// Cached type references
		private static ITypeReference systemCollectionsGenericIEnumerable;
		private static ITypeReference systemObject;

		/// <summary>
		/// Creates a new type reference with the specified fully qualified name.
		/// </summary>
		/// <param name="newQualifiedName">The fully qualified name for the new type reference.</param>
		/// <returns>A new type reference with the specified fully qualified name.</returns>
		internal static ITypeReference Create(IQualifiedName newQualifiedName) {
			if (newQualifiedName == null)
				throw new ArgumentNullException("newQualifiedName");

			TypeBase newTypeRef = null;
			// Only the last identifier's type arguments are considered, so a name with arguments
			// on an enclosing part alone gives a plain reference.
			if ((newQualifiedName.Identifiers != null) && (newQualifiedName.Identifiers.Count > 0)) {
				ISimpleName id = newQualifiedName.Identifiers.Last();
				if (id != null) {
					IList<IQualifiedName> typeArguments = id.TypeArguments;
					if ((typeArguments != null) && (typeArguments.Count > 0)) {
						TypeReferenceCollection newTypeArguments = new TypeReferenceCollection();
						// Each argument is itself turned into a reference recursively, and null
						// arguments are dropped.
						foreach (IQualifiedName typeArg in typeArguments) {
							if (typeArg != null) {
								newTypeArguments.Add(TypeReference.Create(typeArg));
							}
						}
						newTypeArguments.IsReadOnlyCore = true;

						newTypeRef = new ConstructedTypeReference() {
							flags = TypeBase.Flags.IsGenericType,
							qualifiedName = newQualifiedName,
							typeArguments = newTypeArguments
						};
					}
				}
			}

			// A name with no identifiers or no type arguments on its last identifier gives a plain
			// reference.
			if (newTypeRef == null) {
				newTypeRef = new TypeReference() {
					qualifiedName = newQualifiedName
				};
			}

			return newTypeRef;
		}

		/// <summary>
		/// Gets the name of the assembly where this member is declared.
		/// </summary>
		/// <value>The name of the assembly where this member is declared.</value>
		public override IAssemblyName AssemblyName {
			get {
				return assemblyName;
			}
		}

		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		/// <param name="obj">The object to compare with the current object.</param>
		/// <returns><strong>true</strong> if the specified object is equal to the current object; otherwise, <strong>false</strong>.</returns>
		public override bool Equals(object obj) {

			// Compare reference first
			if (obj == this)
				return true;

			// Validate type
			TypeReference target = obj as TypeReference;
			if (target == null)
				return false;

			// Check qualified name
			if (qualifiedName != null) {
				// Two references are equal only when both qualified name and assembly name match,
				// a null matching only a null.
				if ((target.qualifiedName == null) || (!qualifiedName.Equals(target.qualifiedName)))
					return false;
			}
			else if (target.qualifiedName != null)
				return false;

			// Check assembly name
			if (assemblyName != null) {
				if ((target.assemblyName == null) || (!assemblyName.Equals(target.assemblyName)))
					return false;
			}
			else if (target.assemblyName != null)
				return false;

			// Everything matches
			return true;
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>A hash code for the current object.</returns>
		public override int GetHashCode() {
			// Falls back to the object hash when there is no qualified name, so two references
			// with null names that are equal can still hash differently.
			return ((qualifiedName != null) ? qualifiedName.GetHashCode() : base.GetHashCode()) ^ ((assemblyName != null) ? assemblyName.GetHashCode() : 0);
		}

		/// <summary>
		/// Gets the name of the specified type reference.
		/// </summary>
		/// <param name="typeRef">The type reference to get the name of.</param>
		/// <returns>The name of the specified type reference.</returns>
		public static string GetName(ITypeReference typeRef) {
			if (typeRef != null) {
				IQualifiedName qualifiedName = typeRef.QualifiedName;
				// The name is the text of the last identifier; a null reference or a name with no
				// identifiers gives null.
				if ((qualifiedName != null) && (qualifiedName.Identifiers.Count > 0)) {
					return qualifiedName.Identifiers[qualifiedName.Identifiers.Count - 1].Text;
				}
			}
			return null;
		}

		/// <summary>
		/// Gets the name of this member.
		/// </summary>
		/// <value>The name of this member.</value>
		public override string Name {
			get {
				return GetName(this);
			}
		}

		/// <summary>
		/// Gets the fully qualified name to this member.
		/// </summary>
		/// <value>The fully qualified name to this member.</value>
		public override IQualifiedName QualifiedName {
			get {
				return qualifiedName;
			}
		}

		/// <summary>
		/// Gets a cached <see cref="ITypeReference"/> to the <see cref="System.Collections.Generic.IEnumerable&lt;T&gt;"/> type.
		/// </summary>
		/// <value>A cached <see cref="ITypeReference"/> to the <see cref="System.Collections.Generic.IEnumerable&lt;T&gt;"/> type.</value>
		[SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "IEnumerable")]
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation.SimpleName.#ctor(System.String,QuaneniaSoftware.Text.Languages.DotNet.Reflection.IQualifiedName[])")]
		public static ITypeReference SystemCollectionsGenericIEnumerable {
			get {
				if (systemCollectionsGenericIEnumerable == null)
					systemCollectionsGenericIEnumerable = TypeReference.Create(new QualifiedName(null, true, new ISimpleName[] { new SimpleName("System"), new SimpleName("Collections"), new SimpleName("Generic"), new SimpleName("IEnumerable`1") }));
				return systemCollectionsGenericIEnumerable;
			}
		}

		/// <summary>
		/// Gets a cached <see cref="ITypeReference"/> to the <see cref="System.Object"/> type.
		/// </summary>
		/// <value>A cached <see cref="ITypeReference"/> to the <see cref="System.Object"/> type.</value>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation.SimpleName.#ctor(System.String,QuaneniaSoftware.Text.Languages.DotNet.Reflection.IQualifiedName[])")]
		public static ITypeReference SystemObject {
			get {
				if (systemObject == null)
					systemObject = TypeReference.Create(new QualifiedName(null, true, new ISimpleName[] { new SimpleName("System"), new SimpleName("Object") }));
				return systemObject;
			}
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString() {
			return "TypeReference[QualifiedName=" + this.QualifiedName + "]";
		}

		/// <summary>
		/// Gets the type arguments for this.
		/// </summary>
		/// <value>The type arguments for this.</value>
		public override ITypeReferenceCollection TypeArguments {
			get {
				// Built on first read and cached, falling back to the shared empty collection when
				// the last identifier has no type arguments.
				if (typeArguments == null) {
					typeArguments = TypeReferenceCollection.Empty;
					if ((qualifiedName != null) && (qualifiedName.Identifiers.Count > 0)) {
						ISimpleName id = qualifiedName.Identifiers[qualifiedName.Identifiers.Count - 1];
						if ((id != null) && (id.HasTypeArguments)) {
							typeArguments = new TypeReferenceCollection();
							foreach (IQualifiedName typeArgument in id.TypeArguments) {
								if (typeArgument != null)
									typeArguments.Add(TypeReference.Create(typeArgument));
							}
							((TypeReferenceCollection)typeArguments).IsReadOnlyCore = true;
						}
					}
				}
				return typeArguments;
			}
		}

	}

}
