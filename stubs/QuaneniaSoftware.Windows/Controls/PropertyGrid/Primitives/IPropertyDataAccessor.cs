// Stand-in for the maker's WPF property-grid data accessor (QuaneniaSoftware.Windows.Controls.PropertyGrid.Primitives.IPropertyDataAccessor),
// which no registry serves.
namespace QuaneniaSoftware.Windows.Controls.PropertyGrid.Primitives {
	/// <summary>
	/// Reads and writes one property of the objects a property grid shows.
	/// </summary>
	public interface IPropertyDataAccessor {

		/// <summary>Gets the object (or the array of objects) that owns the property.</summary>
		object Target { get; }

		/// <summary>Gets the property's name.</summary>
		string ValueName { get; }

		/// <summary>Gets or sets the property's value.</summary>
		object Value { get; set; }

	}
}
