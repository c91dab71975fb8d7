// Stand-in for Microsoft.Windows.Design.Metadata.AttributeTable of the XAML designer's extensibility
// assembly (Microsoft.Windows.Design.Extensibility), which no package registry serves.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Windows.Design.Metadata {
	/// <summary>
	/// A read-only set of design-time attributes, by the type they apply to.
	/// </summary>
	public sealed class AttributeTable {

		private readonly Dictionary<Type, List<Attribute>> attributes;

		internal AttributeTable(Dictionary<Type, List<Attribute>> attributes) {
			this.attributes = attributes;
		}

		/// <summary>
		/// Gets the types that the table holds attributes for.
		/// </summary>
		public IEnumerable<Type> AttributedTypes {
			get { return this.attributes.Keys; }
		}

		/// <summary>
		/// Gets the attributes that the table holds for a type.
		/// </summary>
		/// <param name="type">The type the attributes apply to.</param>
		/// <returns>The attributes, or none when the table holds none for the type.</returns>
		public IEnumerable GetCustomAttributes(Type type) {
			List<Attribute> list;
			if (this.attributes.TryGetValue(type, out list))
				return list;
			return new Attribute[0];
		}

	}
}
