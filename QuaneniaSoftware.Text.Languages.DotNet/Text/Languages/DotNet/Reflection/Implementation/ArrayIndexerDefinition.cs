using System;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	/// <summary>
	/// Implements <see cref="IPropertyDefinition"/> for an array property indexer.
	/// </summary>
	internal class ArrayIndexerDefinition : PropertyDefinition {
		/// <summary>
		/// Initializes a new instance of the <see cref="ArrayIndexerDefinition"/> class.
		/// </summary>
		/// <param name="declaringType">The type that declared this member.</param>
		/// <exception cref="ArgumentNullException"><paramref name="declaringType"/> is <see langword="null"/>.</exception>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation.SimpleName.#ctor(System.String,QuaneniaSoftware.Text.Languages.DotNet.Reflection.IQualifiedName[])")]
		public ArrayIndexerDefinition(ITypeDefinition declaringType) {
			// This check must come first, because ElementType and ArrayRank are read from
			// declaringType below.
			if (declaringType == null)
				throw new ArgumentNullException("declaringType");
			this.declaringType = declaringType;
			this.flags = TypeMemberDefinitionBase.Flags.IsProperty | TypeMemberDefinitionBase.Flags.IsPublic | TypeMemberDefinitionBase.Flags.IsDefault;
			// "Item" is the standard .NET name for an indexer property.
			this.name = "Item";
			this.returnType = declaringType.ElementType;

			// Define the parameters
			this.parameters = new ParameterDefinitionCollection();
			QualifiedName typeReferenceQualifiedName = new QualifiedName(null, true, new ISimpleName[] {
				new SimpleName("System"),
				new SimpleName("Int32")
			});
			// One System.Int32 "index" parameter is added per dimension, so a rank-2 array gets
			// two parameters, both named "index".
			for (int i = 0; i < declaringType.ArrayRank; i++) {
				ParameterDefinition parameter = new ParameterDefinition {
					declaringMember = this,
					name = "index",
					type = TypeReference.Create(typeReferenceQualifiedName)
				};
				this.parameters.Add(parameter);
			}
			// The collection is locked only after all index parameters are added.
			this.parameters.IsReadOnlyCore = true;
		}
	}
}
