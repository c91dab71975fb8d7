/*
 * Holds a synchronized list of type parameters and finds one by name, exactly or
 * case-insensitively through invariant upper-case keys. Each lookup mode has its own dictionary,
 * built from the list the first time that mode is used and kept in a field for later lookups.
 * Empty is a shared instance marked read-only at creation.
 */
namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation
{
	using System;
	using System.Collections.Generic;
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// A collection of <see cref="ITypeParameter"/> instances.
	/// </summary>
	internal class TypeParameterCollection : SimpleSynchronizedCollection<ITypeParameter>, ITypeParameterCollection
	{
		/// <summary>
		/// Gets an empty read-only collection that is thread-safe.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification = "This collection is read-only.")]
		public readonly static new ITypeParameterCollection Empty = new TypeParameterCollection() { IsReadOnlyCore = true };

		private IDictionary<string, ITypeParameter> caseInsensitiveNames;
		private IDictionary<string, ITypeParameter> caseSensitiveNames;

		/// <summary>
		/// Returns the dictionary for the requested mode, or builds it now by keying each named
		/// item on its name or upper-cased name. When two items share a key, the later one in
		/// enumeration order wins.
		/// </summary>
		private IDictionary<string, ITypeParameter> GetOrCreateNamesDictionary(bool caseSensitive)
		{
			IDictionary<string, ITypeParameter> namesDictionary;
			if (caseSensitive)
				namesDictionary = caseSensitiveNames;
			else
				namesDictionary = caseInsensitiveNames;
			
			if (namesDictionary == null)
			{
				namesDictionary = new Dictionary<string, ITypeParameter>();
				foreach (ITypeParameter itemTypeDefinition in this)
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
		/// Throws on a null name and returns null when nothing matches. Unlike the definition
		/// collections, this indexer takes no lock.
		/// </summary>
		public ITypeParameter this[string name, bool caseSensitive]
		{
			get
			{
				if (name == null)
					throw new ArgumentNullException("name");

				var namesDictionary = this.GetOrCreateNamesDictionary(caseSensitive);
				if (!caseSensitive)
					name = name.ToUpperInvariant();
				ITypeParameter match;
				if (namesDictionary.TryGetValue(name, out match))
					return match;

				return null;
			}
		}

		bool ICollection<ITypeParameter>.IsReadOnly
		{
			get
			{
				return this.IsReadOnly;
			}
		}
	}
}
