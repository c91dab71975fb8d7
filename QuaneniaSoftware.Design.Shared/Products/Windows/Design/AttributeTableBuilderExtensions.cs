namespace QuaneniaSoftware.Products.Windows.Design {
	using System;
	using System.Reflection;
	using Microsoft.Windows.Design.Metadata;

	/// <summary>
	/// Registers the design-time metadata of a product assembly with an <see cref="AttributeTableBuilder"/>.
	/// </summary>
	public static class AttributeTableBuilderExtensions {

		/// <summary>
		/// Registers the metadata of the given design models for the types of an assembly.
		/// </summary>
		/// <param name="builder">The builder that receives the metadata.</param>
		/// <param name="assembly">The product assembly that holds the models' platform types.</param>
		/// <param name="modelTypes">The design model types, each with a static <c>PlatformType</c> property.</param>
		/// <remarks>
		/// The attributes declared on each model are added to the model's platform type. A model whose
		/// platform type is not set, or does not come from <paramref name="assembly"/>, adds nothing.
		/// </remarks>
		public static void RegisterAssemblyMetadata(this AttributeTableBuilder builder, Assembly assembly, Type[] modelTypes) {
			foreach (Type modelType in modelTypes) {
				PropertyInfo property = modelType.GetProperty("PlatformType", BindingFlags.Public | BindingFlags.Static);
				Type platformType = (property != null ? property.GetValue(null, null) as Type : null);
				if ((platformType == null) || (platformType.Assembly != assembly))
					continue;

				builder.AddCustomAttributes(platformType, Attribute.GetCustomAttributes(modelType, false));
			}
		}

	}
}
