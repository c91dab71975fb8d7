// Stand-in for Microsoft.Windows.Design.Metadata.ProvideMetadataAttribute of the XAML designer's extensibility
// assembly (Microsoft.Windows.Design.Extensibility), which no package registry serves.
using System;

namespace Microsoft.Windows.Design.Metadata {
	/// <summary>
	/// Names the type in a design assembly that provides its attribute table; the designer host finds the provider through it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ProvideMetadataAttribute : Attribute {

		/// <summary>
		/// Initializes a new instance of the <see cref="ProvideMetadataAttribute"/> class.
		/// </summary>
		/// <param name="metadataProviderType">The type that implements <see cref="IProvideAttributeTable"/>.</param>
		public ProvideMetadataAttribute(Type metadataProviderType) {
			this.MetadataProviderType = metadataProviderType;
		}

		/// <summary>
		/// Gets the type that implements <see cref="IProvideAttributeTable"/>.
		/// </summary>
		public Type MetadataProviderType { get; private set; }

	}
}
