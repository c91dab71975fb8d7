using System;
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation
{

	/// <summary>
	/// Represents a constructed anonymous type definition.
	/// </summary>
	internal class ConstructedAnonymousFunctionDefinition : WrappedTypeDefinitionBase
	{

		private TypeMemberDefinitionCollection members;

		/// <summary>
		/// Initializes a new instance of the <see cref="ConstructedAnonymousFunctionDefinition"/> class.
		/// </summary>
		/// <param name="wrappedTypeDef">The <see cref="AnonymousFunctionDefinition"/> to construct.</param>
		/// <param name="targetTypeDef">The <see cref="ConstructedTypeDefinition"/> for which the anonymous type is being constructed.</param>
		/// <param name="mappings">A mapping between key based on names of type parameters and respective actual type references.</param>
		/// <param name="isCaseSensitive">Whether type and member names are case-sensitive.</param>
		/// <exception cref="ArgumentNullException">
		/// 	<para><paramref name="wrappedTypeDef" /> is a null reference (<strong>Nothing</strong> in Visual Basic).</para>
		///   <para>-or-</para>
		///   <para><paramref name="targetTypeDef" /> is a null reference (<strong>Nothing</strong> in Visual Basic).</para>
		///   <para>-or-</para>
		///   <para><paramref name="mappings" /> is a null reference (<strong>Nothing</strong> in Visual Basic).</para>
		/// </exception>
		public ConstructedAnonymousFunctionDefinition(AnonymousFunctionDefinition wrappedTypeDef, ConstructedTypeDefinition targetTypeDef, IDictionary<string, ITypeReference> mappings, bool isCaseSensitive) : base(wrappedTypeDef) {

			// Validate arguments
			if (wrappedTypeDef == null)
				throw new ArgumentNullException("wrappedTypeDef");
			// All three arguments are checked before any work, so a partly built instance is never
			// left behind by a null argument.
			if (targetTypeDef == null)
				throw new ArgumentNullException("targetTypeDef");
			if (mappings == null)
				throw new ArgumentNullException("mappings");

			// Build updated list of type arguments
			TypeReferenceCollection typeArguments = new TypeReferenceCollection();
			// Each type argument of the target type that is a named type parameter with a non-null
			// mapping is replaced by the mapped reference; every other argument, including null
			// ones, is kept as is, so the count and order of arguments never change.
			foreach (ITypeReference typeRef in targetTypeDef.TypeArguments) {
				if ((typeRef != null) && (typeRef.IsTypeParameter)) {
					ITypeParameter typeParameter = typeRef as ITypeParameter;
					if ((typeParameter != null) && (!String.IsNullOrEmpty(typeParameter.Name))) {
						ITypeReference mappedTypeRef;
						// A key that is present but maps to null counts as unmapped, and the
						// original type parameter is kept.
						if ((mappings.TryGetValue(typeParameter.Name, out mappedTypeRef)) && (mappedTypeRef != null)) {
							typeArguments.Add(mappedTypeRef);
							continue;
						}
					}
				}
				// Reached for null entries, concrete type arguments and type parameters with no
				// usable mapping.
				typeArguments.Add(typeRef);
			}

			// Re-map the containing type, which will force a re-map of the target type argument parameters used as mapping keys
			targetTypeDef = new ConstructedTypeDefinition(targetTypeDef.WrappedTypeDefinition, typeArguments, targetTypeDef.DeclaringType, isCaseSensitive);

			// Stays null when the re-mapped target type has no members or no member named Invoke,
			// leaving this type with an empty member list.
			MethodDefinition memberDef = null;
			if (targetTypeDef.Members != null) {

				// Find the anonymous type's invoker method info, which has the description of the delegate method signature
				ITypeMemberDefinition anonymousFunctionMethodMemberDef = targetTypeDef.Members.FirstOrDefault(m => (m.Name == "Invoke"));
				if (anonymousFunctionMethodMemberDef != null) {
					// A new method is built instead of reusing the found one so that its declaring
					// type is this anonymous function definition.
					memberDef = new MethodDefinition() {
						declaringType = this,
						flags = TypeMemberDefinitionBase.Flags.IsPublic | TypeMemberDefinitionBase.Flags.IsVirtual,
						name = "Invoke"
					};

					// Copy parameter definitions
					if (anonymousFunctionMethodMemberDef.Parameters != null) {
						// A parameter collection is only created when the invoker has one, so a
						// null parameter list on the invoker gives a null list on the copy.
						memberDef.parameters = new ParameterDefinitionCollection();
						foreach (IParameterDefinition parameterDef in anonymousFunctionMethodMemberDef.Parameters) {
							// Null entries in the invoker's parameter list are dropped, so the
							// copy may have fewer parameters than the source.
							if (parameterDef != null) {
								ParameterDefinition copyParameterDef = new ParameterDefinition() {
									declaringMember = memberDef,
									name = (parameterDef.Name != null ? parameterDef.Name : null),
									type = parameterDef.Type,
                                };

								memberDef.parameters.Add(copyParameterDef);
							}
						}
						// Sealed only after every parameter is added; adding after this point is
						// not expected.
						memberDef.parameters.IsReadOnlyCore = true;
					}
				}
			}

			// Always created, even when no invoker was found, so Members is never null after
			// construction.
			this.members = new TypeMemberDefinitionCollection();

			// Add the member definition
			if (memberDef != null)
				this.members.Add(memberDef);

			// Sealed after the optional invoker is added, so the member list holds either zero or
			// one method.
			this.members.IsReadOnlyCore = true;

		}

		/// <summary>
		/// Gets the member definitions declared within this type definition.
		/// </summary>
		/// <value>The member definitions declared within this type definition.</value>
		public override ITypeMemberDefinitionCollection Members {
			get {
				// Falls back to the shared empty collection when the field is null.
				return ((members != null) ? members : TypeMemberDefinitionCollection.Empty);
			}
		}

		/// <summary>
		/// Gets the expression the anonymous type is constructed from.
		/// </summary>
		/// <value>The expression the anonymous type is constructed from.</value>
		public Expression ReturnExpression {
			get {
				// The cast holds because the constructor only accepts an
				// AnonymousFunctionDefinition as the wrapped definition.
				return ((AnonymousFunctionDefinition)WrappedTypeDefinition).ReturnExpression;
			}
		}

	}

}
