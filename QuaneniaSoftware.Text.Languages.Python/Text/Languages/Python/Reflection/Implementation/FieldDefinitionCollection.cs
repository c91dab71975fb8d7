using System;
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {

	/// <summary>
	/// Represents a collection of field definitions.
	/// </summary>
	/// <remarks>
	/// <para>
	/// The most common way to create a collection of field definitions is to use the
	/// <see cref="M:FieldDefinitionCollection.Create(IEnumerable&lt;IFieldDefinition&gt;)">FieldDefinitionCollection.Create</see>
	/// factory method.
	/// </para>
	/// </remarks>
	internal class FieldDefinitionCollection : SimpleSynchronizedCollection<IFieldDefinition>, IFieldDefinitionCollection {

		/// <summary>
		/// Built lazily on the first name lookup and never rebuilt, so it reflects only the items
		/// present at that time.
		/// </summary>
		private IDictionary<string, IFieldDefinition> names;

		/// <summary>
		/// An empty, read-only field definition collection.
		/// </summary>
		public static readonly IFieldDefinitionCollection Empty = new FieldDefinitionCollection { IsReadOnlyCore = true };

		/// <summary>
		/// Creates a new field definition collection from the specified items.
		/// </summary>
		/// <param name="items">An <see cref="IEnumerable&lt;IFieldDefinition&gt;"/> whose items are to be added to the new collection.</param>
		/// <returns>
		/// A new <see cref="IFieldDefinitionCollection"/>.
		/// </returns>
		internal static IFieldDefinitionCollection Create(IEnumerable<IFieldDefinition> items) {
			// A null or empty source yields the shared Empty instance rather than a new
			// collection, so callers must not rely on getting a distinct object. The source is
			// enumerated twice: once to check for items and again to copy them.
			if (items != null && items.Any()) {
				var collection = new FieldDefinitionCollection();
				foreach (var item in items)
					collection.Add(item);
				// Set only after all items are added, so Add still succeeds during filling.
				collection.IsReadOnlyCore = true;

				return collection;
			}

			return Empty;
		}

		/// <summary>
		/// Returns the names dictionary, creating it if necessary.
		/// </summary>
		/// <returns>A dictionary that contains the names of the items.</returns>
		private IDictionary<string, IFieldDefinition> GetOrCreateNamesDictionary() {
			// Read into a local so a concurrent assignment to the field cannot swap the dictionary
			// mid-call.
			var result = this.names;
			if (result == null) {
				result = new Dictionary<string, IFieldDefinition>();
				foreach (var item in this) {
					// Sometimes it will be null, depending on the source language
					if (item.Name != null)
						result[item.Name] = item;
				}
				// Stored only after it is fully filled, so other readers never see a partly built
				// dictionary.
				this.names = result;
			}

			return result;
		}

		/// <summary>
		/// Gets whether the collection is read-only.
		/// </summary>
		/// <value>
		/// <c>true</c> if the collection is read-only; otherwise, <c>false</c>.
		/// </value>
		internal bool IsReadOnlyCore {
			get; set;
		}

		/// <summary>
		/// Gets whether the collection is read-only.
		/// </summary>
		/// <value>
		/// <c>true</c> if the collection is read-only; otherwise, <c>false</c>.
		/// </value>
		public override bool IsReadOnly {
			get {
				return this.IsReadOnlyCore;
			}
		}

		/// <summary>
		/// Gets whether the collection is read-only.
		/// </summary>
		/// <value>
		/// <c>true</c> if the collection is read-only; otherwise, <c>false</c>.
		/// </value>
		bool ICollection<IFieldDefinition>.IsReadOnly {
			get {
				return this.IsReadOnly;
			}
		}

		/// <summary>
		/// Gets the definition with the specified name.  If there is more than one definition with
		/// the same name, the first in the collection will be returned.  This is case-sensitive.
		/// </summary>
		/// <value>The definition with the specified name.</value>
		public IFieldDefinition this[string name] {
			get {
				// An empty string is still looked up normally; only null is rejected.
				if (name == null)
					throw new ArgumentNullException("name");

				var namesDictionary = this.GetOrCreateNamesDictionary();

				IFieldDefinition fieldDefinition;
				if (namesDictionary.TryGetValue(name, out fieldDefinition))
					return fieldDefinition;

				// Also reached for fields whose Name is null, since those are never indexed.
				return null;
			}
		}
	}
}
