/*
 * Keeps a synchronized list of type members and finds every member with a given name, exactly or
 * case-insensitively through invariant upper-case keys. Each name dictionary maps a key to a list
 * of all members that share it, so overloads with the same name are all kept. Dictionaries are
 * built on first lookup and then kept in step by AddInternal and RemoveInternal. Both methods run
 * under the SyncRoot lock and temporarily clear IsReadOnlyCore.
 */
namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Linq;
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// A collection of <see cref="ITypeMemberDefinition"/> instances.
	/// </summary>
	internal class TypeMemberDefinitionCollection : SimpleSynchronizedCollection<ITypeMemberDefinition>, ITypeMemberDefinitionCollection
	{
		/// <summary>
		/// Gets an empty read-only collection that is thread-safe.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification = "This collection is read-only.")]
		public readonly static new ITypeMemberDefinitionCollection Empty = new TypeMemberDefinitionCollection() { IsReadOnlyCore = true };

		/// <summary>
		/// Maps an upper-cased name to every member with that name. For example, "Add" and "ADD"
		/// both go into the list under "ADD".
		/// </summary>
		private IDictionary<string, List<ITypeMemberDefinition>> caseInsensitiveNames;
		private IDictionary<string, List<ITypeMemberDefinition>> caseSensitiveNames;

		/// <summary>
		/// Puts the item at index 0 and appends it to the name lists of any dictionary already
		/// built; a null item throws.
		/// </summary>
		internal void AddInternal(ITypeMemberDefinition item)
		{
			if (item == null)
				throw new ArgumentNullException("item");

			lock (((ICollection)this).SyncRoot)
			{
				// Ignore read-only state
				bool originalReadOnlyState = this.IsReadOnlyCore;
				this.IsReadOnlyCore = false;

				// Store
				this.Insert(0, item);

				// Add name
				if (item.Name != null)
				{
					if (caseInsensitiveNames != null)
					{
						var upperName = item.Name.ToUpperInvariant();
						List<ITypeMemberDefinition> items;
						// The first member with a given key creates the list that later members
						// with the same key are added to.
						if (!caseInsensitiveNames.TryGetValue(upperName, out items))
						{
							items = new List<ITypeMemberDefinition>();
							caseInsensitiveNames[upperName] = items;
						}
						items.Add(item);
					}

					if (caseSensitiveNames != null)
					{
						var name = item.Name;
						List<ITypeMemberDefinition> items;
						if (!caseSensitiveNames.TryGetValue(name, out items))
						{
							items = new List<ITypeMemberDefinition>();
							caseSensitiveNames[name] = items;
						}
						items.Add(item);
					}
				}

				// Restore read-only state
				this.IsReadOnlyCore = originalReadOnlyState;
			}
		}

		/// <summary>
		/// Builds the dictionary for the requested mode on first use, grouping named items by key
		/// in enumeration order, and caches it in the matching field. Callers hold the SyncRoot
		/// lock.
		/// </summary>
		private IDictionary<string, List<ITypeMemberDefinition>> GetOrCreateNamesDictionary(bool caseSensitive)
		{
			IDictionary<string, List<ITypeMemberDefinition>> namesDictionary;
			if (caseSensitive)
				namesDictionary = caseSensitiveNames;
			else
				namesDictionary = caseInsensitiveNames;
			
			if (namesDictionary == null)
			{
				namesDictionary = new Dictionary<string, List<ITypeMemberDefinition>>();
				foreach (ITypeMemberDefinition itemTypeDefinition in this)
				{
					if (itemTypeDefinition.Name != null)
					{
						var name = (caseSensitive ? itemTypeDefinition.Name : itemTypeDefinition.Name.ToUpperInvariant());
						List<ITypeMemberDefinition> items;
						if (!namesDictionary.TryGetValue(name, out items))
						{
							items = new List<ITypeMemberDefinition>();
							namesDictionary[name] = items;
						}
						items.Add(itemTypeDefinition);
					}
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
		/// Only after the item is actually removed from the list, and only if it has a name, is it
		/// taken out of the name lists of existing dictionaries.
		/// </summary>
		internal void RemoveInternal(ITypeMemberDefinition item)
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
					{
						var upperName = item.Name.ToUpperInvariant();
						List<ITypeMemberDefinition> items;
						// A key whose list becomes empty is removed, so a lookup for it returns
						// null rather than an empty array.
						if ((caseInsensitiveNames.TryGetValue(upperName, out items) && (items.Remove(item)) && (items.Count == 0)))
							caseInsensitiveNames.Remove(upperName);
					}

					if (caseSensitiveNames != null)
					{
						var name = item.Name;
						List<ITypeMemberDefinition> items;
						if ((caseSensitiveNames.TryGetValue(name, out items) && (items.Remove(item)) && (items.Count == 0)))							
							caseSensitiveNames.Remove(name);
					}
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
		/// Returns null when nothing matches, or otherwise a new array copied under the lock. For
		/// example, two overloads named "Add" yield an array of two, and a caller holding that
		/// array does not see later changes.
		/// </summary>
		public IEnumerable<ITypeMemberDefinition> this[string name, bool caseSensitive]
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
					List<ITypeMemberDefinition> match;
					if (namesDictionary.TryGetValue(name, out match))
						return match.ToArray();
				}

				return null;
			}
		}

		bool ICollection<ITypeMemberDefinition>.IsReadOnly
		{
			get
			{
				return this.IsReadOnly;
			}
		}
	}
}
