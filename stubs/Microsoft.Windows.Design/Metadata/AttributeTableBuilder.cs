// Stand-in for Microsoft.Windows.Design.Metadata.AttributeTableBuilder of the XAML designer's extensibility
// assembly (Microsoft.Windows.Design.Extensibility), which no package registry serves.
using System;
using System.Collections.Generic;

namespace Microsoft.Windows.Design.Metadata {
	/// <summary>
	/// Collects design-time attributes and creates an <see cref="AttributeTable"/> from them.
	/// </summary>
	public class AttributeTableBuilder {

		private readonly Dictionary<Type, List<Attribute>> attributes = new Dictionary<Type, List<Attribute>>();

		/// <summary>
		/// Adds attributes to a type.
		/// </summary>
		/// <param name="type">The type the attributes apply to.</param>
		/// <param name="attributes">The attributes.</param>
		public void AddCustomAttributes(Type type, params Attribute[] attributes) {
			List<Attribute> list;
			if (!this.attributes.TryGetValue(type, out list)) {
				list = new List<Attribute>();
				this.attributes.Add(type, list);
			}
			list.AddRange(attributes);
		}

		/// <summary>
		/// Creates an attribute table that holds the attributes added so far.
		/// </summary>
		/// <returns>The attribute table.</returns>
		public AttributeTable CreateTable() {
			Dictionary<Type, List<Attribute>> table = new Dictionary<Type, List<Attribute>>();
			foreach (KeyValuePair<Type, List<Attribute>> entry in this.attributes)
				table.Add(entry.Key, new List<Attribute>(entry.Value));
			return new AttributeTable(table);
		}

	}
}
