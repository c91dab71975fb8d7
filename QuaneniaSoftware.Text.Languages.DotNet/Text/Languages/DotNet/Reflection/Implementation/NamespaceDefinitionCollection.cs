using System;
using System.Collections;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {

	/// <summary>
	/// Represents a collection of <see cref="INamespaceDefinition"/> items.
	/// </summary>
	internal class NamespaceDefinitionCollection : Utility.SimpleSynchronizedCollection<INamespaceDefinition>, INamespaceDefinitionCollection {

		/// <summary>
		/// Built lazily on the first name lookup and null until then; while null, adds and removes
		/// skip it, and it is rebuilt from the items later.
		/// </summary>
		private IDictionary<string, INamespaceDefinition> caseInsensitiveNames;
		private IDictionary<string, INamespaceDefinition> caseSensitiveNames;
		/// <summary>
		/// When true, items are keyed by FullName; otherwise by Name. It is fixed at construction.
		/// </summary>
		private bool useFullNames;

		/// <summary>
		/// Initializes a new instance of the <see cref="NamespaceDefinitionCollection"/> class.
		/// </summary>
		/// <param name="useFullNames">Indicates whether names in the collection are full qualified names.</param>
		public NamespaceDefinitionCollection(bool useFullNames) : base() {
			this.useFullNames = useFullNames;
		}

		/// <summary>
		/// Adds an item to the end of the collection.
		/// </summary>
		/// <param name="item">The item to add.</param>
		/// <exception cref="ArgumentNullException"><paramref name="item"/> is <c>null</c>.</exception>
		internal void AddInternal(INamespaceDefinition item) {
			if (item == null)
				throw new ArgumentNullException("item");

			// The items and both name dictionaries change under one lock, so a lookup never sees a
			// dictionary out of step with the list.
			lock (((ICollection)this).SyncRoot) {
				// Read-only is lifted only for this insert and then restored, so outside callers
				// still see the read-only state.
				bool isReadOnly = this.IsReadOnlyCore;
				
				this.IsReadOnlyCore = false;
				// Inserting at index 0 puts the newest item first in enumeration order.
				this.Insert(0, item);

				if (useFullNames) {
					if (item.FullName != null) {
						if (caseInsensitiveNames != null)
							caseInsensitiveNames[item.FullName.ToUpperInvariant()] = item;
						if (caseSensitiveNames != null)
							caseSensitiveNames[item.FullName] = item;
					}
				}
				else {
					// An item with a null name is still stored in the list but can never be found
					// by name.
					if (item.Name != null) {
						if (caseInsensitiveNames != null)
							caseInsensitiveNames[item.Name.ToUpperInvariant()] = item;
						if (caseSensitiveNames != null)
							caseSensitiveNames[item.Name] = item;
					}
				}

				this.IsReadOnlyCore = isReadOnly;
			}
		}

		/// <summary>
		/// Gets a dictionary of sibling names for quick lookup.
		/// </summary>
		/// <param name="caseSensitive">A value indicating whether the lookup should be
		/// case-sensitive.</param>
		/// <returns>A dictionary of sibling names for quick lookup.</returns>
		private IDictionary<string, INamespaceDefinition> GetOrCreateNamesDictionary(bool caseSensitive) {
			IDictionary<string, INamespaceDefinition> namesDictionary = (caseSensitive ? caseSensitiveNames : caseInsensitiveNames);
			if (namesDictionary == null) {
				namesDictionary = new Dictionary<string, INamespaceDefinition>();
				// When names collide, the later item in enumeration order wins. Because adds go to
				// the front, that is the oldest of the duplicates.
				foreach (INamespaceDefinition value in this) {
					if (useFullNames) {
						if (value.FullName != null)
							namesDictionary[caseSensitive ? value.FullName : value.FullName.ToUpperInvariant()] = value;
					}
					else {
						if (value.Name != null)
							namesDictionary[caseSensitive ? value.Name : value.Name.ToUpperInvariant()] = value;
					}
				}

				if (caseSensitive)
					caseSensitiveNames = namesDictionary;
				else
					caseInsensitiveNames = namesDictionary;
			}

			return namesDictionary;
		}

		/// <summary>
		/// Gets or sets a value indicating whether the collection is read-only.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the collection is read-only; otherwise, <see langword="false"/>.
		/// </value>
		internal bool IsReadOnlyCore { get; set; }

		/// <summary>
		/// Removes the first occurrence of a specific item from the collection.
		/// </summary>
		/// <param name="item">The item to remove.</param>
		/// <exception cref="ArgumentNullException"><paramref name="item"/> is <c>null</c>.</exception>
		internal void RemoveInternal(INamespaceDefinition item) {
			if (item == null)
				throw new ArgumentNullException("item");

			lock (((ICollection)this).SyncRoot) {
				bool isReadOnly = this.IsReadOnlyCore;
				
				this.IsReadOnlyCore = false;

				// The dictionaries are touched only if the item was really in the list. Removing
				// one of two same-named items still drops that shared key.
				if (this.Remove(item)) {
					if (useFullNames) {
						if (item.FullName != null) {
							if (caseInsensitiveNames != null)
								caseInsensitiveNames.Remove(item.FullName.ToUpperInvariant());
							if (caseSensitiveNames != null)
								caseSensitiveNames.Remove(item.FullName);
						}
					}
					else {
						if (item.Name != null) {
							if (caseInsensitiveNames != null)
								caseInsensitiveNames.Remove(item.Name.ToUpperInvariant());
							if (caseSensitiveNames != null)
								caseSensitiveNames.Remove(item.Name);
						}
					}
				}

				this.IsReadOnlyCore = isReadOnly;
			}
		}

		// State Members

		/// <summary>
		/// Gets a value indicating whether the collection is read-only.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the collection is read-only; otherwise, <see langword="false"/>.
		/// </value>
		public override bool IsReadOnly { 
			get { return this.IsReadOnlyCore; }
		}

		#region INamespaceDefinitionCollection Members

		/// <summary>
		/// Gets an item by its name.
		/// </summary>
		/// <value>
		/// An <see cref="INamespaceDefinition"/> item.
		/// </value>
		/// <param name="name">The name of the item.</param>
		/// <param name="caseSensitive">A value indicating whether the lookup should be
		/// case-sensitive.</param>
		public INamespaceDefinition this[string name, bool caseSensitive] {
			get {
				if (name == null)
					throw new ArgumentNullException("name");

				lock (((ICollection)this).SyncRoot) {
					IDictionary<string, INamespaceDefinition> namesDictionary = this.GetOrCreateNamesDictionary(caseSensitive);
					// The name is normalized the same way as the stored keys, so for example "foo"
					// finds the key "FOO".
					if (!caseSensitive)
						name = name.ToUpperInvariant();
					if (namesDictionary.TryGetValue(name, out INamespaceDefinition item))
						return item;

					return null;
				}
			}
		}
		
		#endregion

	}

}
