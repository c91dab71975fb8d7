/*
 * Holds a synchronized list of type references and finds one by name, exactly or
 * case-insensitively through invariant upper-case keys, using dictionaries built lazily and then
 * cached. It also provides shared read-only single-item collections for System.Object,
 * System.ValueType and System.MulticastDelegate. Each of these is created on first access, filled
 * while still writable, and then marked read-only.
 */
namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation
{
	using System;
	using System.Collections.Generic;
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// A collection of <see cref="ITypeReference"/> instances.
	/// </summary>
	internal class TypeReferenceCollection : SimpleSynchronizedCollection<ITypeReference>, ITypeReferenceCollection
	{
		/// <summary>
		/// Gets an empty read-only collection that is thread-safe.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification = "This collection is read-only.")]
		public readonly static new ITypeReferenceCollection Empty = new TypeReferenceCollection() { IsReadOnlyCore = true };

		private IDictionary<string, ITypeReference> caseInsensitiveNames;
		private IDictionary<string, ITypeReference> caseSensitiveNames;
		/// <summary>
		/// These three backing fields for the single-item collections start null and are filled the
		/// first time their property is read.
		/// </summary>
		private static TypeReferenceCollection multicastDelegateOnly;
		private static TypeReferenceCollection objectOnly;
		private static TypeReferenceCollection valueTypeOnly;

		/// <summary>
		/// Builds the dictionary for the requested mode on first use, keying each item on the name
		/// from TypeReference.GetName. References with a null name get no entry, and a later item
		/// with the same key replaces an earlier one.
		/// </summary>
		private IDictionary<string, ITypeReference> GetOrCreateNamesDictionary(bool caseSensitive)
		{
			IDictionary<string, ITypeReference> namesDictionary;
			if (caseSensitive)
				namesDictionary = caseSensitiveNames;
			else
				namesDictionary = caseInsensitiveNames;
			
			if (namesDictionary == null)
			{
				namesDictionary = new Dictionary<string, ITypeReference>();
				foreach (ITypeReference itemTypeReference in this)
				{
					string name = TypeReference.GetName(itemTypeReference);
					if (name != null)
						namesDictionary[caseSensitive ? name : name.ToUpperInvariant()] = itemTypeReference;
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
		/// Gets a read-only collection containing a single reference to System.MulticastDelegate.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "MulticastDelegate")]
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation.SimpleName.#ctor(System.String,QuaneniaSoftware.Text.Languages.DotNet.Reflection.IQualifiedName[])")]
		public static ITypeReferenceCollection MulticastDelegateOnly
		{
			get
			{
				if (multicastDelegateOnly == null)
				{
					multicastDelegateOnly = new TypeReferenceCollection();
					// Add runs before IsReadOnlyCore is set to true, so the collection is still
					// writable while it is filled.
					multicastDelegateOnly.Add(TypeReference.Create(new QualifiedName(null, true, new ISimpleName[] { new SimpleName("System"), new SimpleName("MulticastDelegate") })));
					multicastDelegateOnly.IsReadOnlyCore = true;
				}
				return multicastDelegateOnly;
			}
		}

		/// <summary>
		/// Gets a read-only collection containing a single reference to System.Object.
		/// </summary>
		public static ITypeReferenceCollection ObjectOnly
		{
			// Used by TypeParameter.BaseTypes as the default when a parameter has no struct
			// constraint and no explicit base types.
			get
			{
				if (objectOnly == null)
				{
					objectOnly = new TypeReferenceCollection();
					objectOnly.Add(TypeReference.SystemObject);
					objectOnly.IsReadOnlyCore = true;
				}
				return objectOnly;
			}
		}

		/// <summary>
		/// Gets the <see cref="ITypeReference"/> instance with the specified name.
		/// </summary>
		/// <param name="name">The name of the <see cref="ITypeReference"/> to retrieve.</param>
		/// <param name="caseSensitive">If <c>true</c>, searching will be case-sensitive.</param>
		/// <returns>The matching <see cref="ITypeReference"/> instance.</returns>
		public ITypeReference this[string name, bool caseSensitive]
		{
			// A case-insensitive lookup upper-cases the name to match the dictionary keys. Returns
			// null when nothing matches and throws on a null name.
			get
			{
				if (name == null)
					throw new ArgumentNullException("name");

				var namesDictionary = this.GetOrCreateNamesDictionary(caseSensitive);
				if (!caseSensitive)
					name = name.ToUpperInvariant();
				ITypeReference match;
				if (namesDictionary.TryGetValue(name, out match))
					return match;

				return null;
			}
		}

		/// <summary>
		/// Gets a read-only collection containing a single reference to System.ValueType.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation.SimpleName.#ctor(System.String,QuaneniaSoftware.Text.Languages.DotNet.Reflection.IQualifiedName[])")]
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "ValueType")]
		public static ITypeReferenceCollection ValueTypeOnly
		{
			get
			{
				// Used by TypeParameter.BaseTypes as the default when a parameter has a struct
				// constraint and no explicit base types.
				if (valueTypeOnly == null)
				{
					valueTypeOnly = new TypeReferenceCollection();
					valueTypeOnly.Add(TypeReference.Create(new QualifiedName(null, true, new ISimpleName[] { new SimpleName("System"), new SimpleName("ValueType") })));
					valueTypeOnly.IsReadOnlyCore = true;
				}
				return valueTypeOnly;
			}
		}

		bool ICollection<ITypeReference>.IsReadOnly
		{
			get
			{
				return this.IsReadOnly;
			}
		}
	}
}
