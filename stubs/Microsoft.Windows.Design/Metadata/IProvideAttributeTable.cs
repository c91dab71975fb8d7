// Stand-in for Microsoft.Windows.Design.Metadata.IProvideAttributeTable of the XAML designer's extensibility
// assembly (Microsoft.Windows.Design.Extensibility), which no package registry serves.
namespace Microsoft.Windows.Design.Metadata {
	/// <summary>
	/// Provides the attribute table that a design assembly hands to the designer host.
	/// </summary>
	public interface IProvideAttributeTable {

		/// <summary>
		/// Gets the attribute table of the design assembly.
		/// </summary>
		AttributeTable AttributeTable { get; }

	}
}
