using QuaneniaSoftware.Text.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {

	/// <summary>
	/// Represents a collection of <see cref="ITypeReference"/> objects.
	/// </summary>
	internal class TypeReferenceCollection : SimpleSynchronizedCollection<ITypeReference>, ITypeReferenceCollection {

		/// <summary>
		/// Specifies an empty, read-only <see cref="ITypeReferenceCollection"/> that may be used to provide a default value that cannot be null.
		/// </summary>
		public static readonly ITypeReferenceCollection Empty = new TypeReferenceCollection() { IsReadOnlyCore = true };

		/// <summary>
		/// A null or empty input yields the shared read-only Empty instance, never a new
		/// collection.
		/// </summary>
		internal static ITypeReferenceCollection Create(IEnumerable<ITypeReference> items) {
			if ((items != null) && items.Any()) {
				TypeReferenceCollection result = new TypeReferenceCollection();
				foreach (var item in items)
					result.Add(item);
				result.IsReadOnlyCore = true;
				return result;
			}
			return Empty;
		}

		/// <summary>
		/// Filled on the first indexer call and kept from then on, so it reflects the items present
		/// at that time.
		/// </summary>
		private IDictionary<String, ITypeReference> names;

		/// <summary>
		/// Gets the dictionary that uses names for the keys.
		/// </summary>
		/// <returns>The dictionary that uses names for the keys.</returns>
		private IDictionary<String, ITypeReference> GetOrCreateNamesDictionary() {
			var result = this.names;
			if (result == null) {
				result = new Dictionary<String, ITypeReference>();
				// On duplicate names the later reference replaces the earlier one; null names are
				// not indexed.
				foreach (var item in this) {
					if (item.Name != null)
						result[item.Name] = item;
				}
				this.names = result;
			}
			return result;
		}

		/// <summary>
		/// Gets a value indicating whether the collection is read-only.
		/// </summary>
		/// <value><c>true</c> if the collection is read-only; otherwise, <c>false</c>.</value>
		internal Boolean IsReadOnlyCore { get; set; }

		/// <summary>
		/// Gets a value indicating whether the collection is read-only.
		/// </summary>
		/// <value><c>true</c> if the collection is read-only; otherwise, <c>false</c>.</value>
		public override bool IsReadOnly {
			get {
				return this.IsReadOnlyCore;
			}
		}

		/// <summary>
		/// Gets the <see cref="ITypeReference"/> that has the specified name.
		/// </summary>
		/// <value>The <see cref="ITypeReference"/> that has the specified name.</value>
		/// <exception cref="ArgumentNullException"><paramref name="name"/> is <see langword="null"/>.</exception>
		public ITypeReference this[String name] {
			get {
				if (name == null)
					throw new ArgumentNullException("name");
				var dict = GetOrCreateNamesDictionary();
				ITypeReference result;
				if (dict.TryGetValue(name, out result))
					return result;
				// Unknown names give null instead of throwing.
				return null;
			}
		}

		bool ICollection<ITypeReference>.IsReadOnly {
			get { return this.IsReadOnly; }
		}
	}

}
