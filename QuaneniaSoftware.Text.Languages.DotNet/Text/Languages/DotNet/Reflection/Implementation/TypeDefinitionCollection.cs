/*
 * Keeps a synchronized list of type definitions and finds them by name, either exactly or
 * case-insensitively by comparing invariant upper-case forms. Each kind of lookup has its own name
 * dictionary, built from the list the first time that kind is asked for. After that, AddInternal
 * and RemoveInternal update whichever dictionaries already exist. Both methods clear
 * IsReadOnlyCore around their change and restore it afterwards, under the SyncRoot lock, so
 * internal callers can change a collection that reports itself read-only. When two items share a
 * key, the dictionary holds only one of them.
 */
namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Xml.Linq;
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// A collection of <see cref="ITypeDefinition"/> instances.
	/// </summary>
	internal class TypeDefinitionCollection : SimpleSynchronizedCollection<ITypeDefinition>, ITypeDefinitionCollection
	{
		/// <summary>
		/// Gets an empty read-only collection that is thread-safe.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification = "This collection is read-only.")]
		public readonly static new ITypeDefinitionCollection Empty = new TypeDefinitionCollection() { IsReadOnlyCore = true };

		/// <summary>
		/// Keys are names passed through ToUpperInvariant, so "List" and "LIST" share one key;
		/// stays null until the first case-insensitive lookup.
		/// </summary>
		private IDictionary<string, ITypeDefinition> caseInsensitiveNames;
		private IDictionary<string, ITypeDefinition> caseSensitiveNames;

		/// <summary>
		/// Puts the item at index 0, so newer items come before older ones in enumeration; a null
		/// item throws ArgumentNullException.
		/// </summary>
		internal void AddInternal(ITypeDefinition item)
		{
			if (item == null)
				throw new ArgumentNullException("item");

			lock (((ICollection)this).SyncRoot)
			{
				// Ignore read-only state
				bool originalReadOnlyState = this.IsReadOnlyCore;
				// The original flag is saved first so that a collection that was read-only, such
				// as Empty, becomes read-only again afterwards.
				this.IsReadOnlyCore = false;

				// Store
				this.Insert(0, item);

				// Add name
				if (item.Name != null)
				{
					// Only dictionaries that already exist are updated; a null one will later be
					// built from the list, and the list already includes this item. The indexer
					// assignment replaces any earlier item under the same key.
					if (caseInsensitiveNames != null)
						caseInsensitiveNames[item.Name.ToUpperInvariant()] = item;
					if (caseSensitiveNames != null)
						caseSensitiveNames[item.Name] = item;
				}

				// Restore read-only state
				this.IsReadOnlyCore = originalReadOnlyState;
			}
		}

		/// <summary>
		/// Returns the cached dictionary for the requested mode, or builds it from the current
		/// items and stores it in the matching field. Callers hold the SyncRoot lock while this
		/// runs.
		/// </summary>
		private IDictionary<string, ITypeDefinition> GetOrCreateNamesDictionary(bool caseSensitive)
		{
			IDictionary<string, ITypeDefinition> namesDictionary;
			if (caseSensitive)
				namesDictionary = caseSensitiveNames;
			else
				namesDictionary = caseInsensitiveNames;
			
			if (namesDictionary == null)
			{
				namesDictionary = new Dictionary<string, ITypeDefinition>();
				// Items with a null name get no entry. A later item with the same key overwrites
				// an earlier one.
				foreach (ITypeDefinition itemTypeDefinition in this)
				{
					if (itemTypeDefinition.Name != null)
						namesDictionary[caseSensitive ? itemTypeDefinition.Name : itemTypeDefinition.Name.ToUpperInvariant()] = itemTypeDefinition;
				}

				if (caseSensitive)
					caseSensitiveNames = namesDictionary;
				else
					caseInsensitiveNames = namesDictionary;
			}
			
			return namesDictionary;
		}

		internal bool IsReadOnlyCore
		{
			get;
			set;
		}

		/// <summary>
		/// Throws on a null item. The name entries are removed only if the item was in the list and
		/// has a name.
		/// </summary>
		internal void RemoveInternal(ITypeDefinition item)
		{
			if (item == null)
				throw new ArgumentNullException("item");

			lock (((ICollection)this).SyncRoot)
			{
				// Ignore read-only state
				bool originalReadOnlyState = this.IsReadOnlyCore;
				this.IsReadOnlyCore = false;

				// Check and remove
				if ((this.Remove(item)) && (item.Name != null))
				{
					if (caseInsensitiveNames != null)
						caseInsensitiveNames.Remove(item.Name.ToUpperInvariant());
					if (caseSensitiveNames != null)
						caseSensitiveNames.Remove(item.Name);
				}

				// Restore read-only state
				this.IsReadOnlyCore = originalReadOnlyState;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the collection is read-only.
		/// </summary>
		public override bool IsReadOnly
		{
			get
			{
				return this.IsReadOnlyCore;
			}
		}
	
		/// <summary>
		/// Returns null when no item matches. A case-insensitive lookup upper-cases the name, so
		/// "list" finds an item named "List". The lock covers building the dictionary as well as
		/// reading it.
		/// </summary>
		public ITypeDefinition this[string name, bool caseSensitive]
		{
			get
			{
				if (name == null)
					throw new ArgumentNullException("name");

				lock (((ICollection)this).SyncRoot)
				{
					var namesDictionary = this.GetOrCreateNamesDictionary(caseSensitive);
					if (!caseSensitive)
						name = name.ToUpperInvariant();
					ITypeDefinition match;
					if (namesDictionary.TryGetValue(name, out match))
						return match;
				}

				return null;
			}
		}
		
		/// <summary>
		/// The explicit ICollection member forwards to the public override, so both views report
		/// the same read-only state.
		/// </summary>
		bool ICollection<ITypeDefinition>.IsReadOnly
		{
			get
			{
				return this.IsReadOnly;
			}
		}
	}
}
