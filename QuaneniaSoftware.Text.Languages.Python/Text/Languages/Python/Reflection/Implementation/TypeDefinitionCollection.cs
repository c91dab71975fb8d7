using QuaneniaSoftware.Text.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {

	/// <summary>
	/// Represents a collection of <see cref="ITypeDefinition"/> objects.
	/// </summary>
	internal class TypeDefinitionCollection : SimpleSynchronizedCollection<ITypeDefinition>, ITypeDefinitionCollection {

		/// <summary>
		/// Specifies an empty, read-only <see cref="ITypeDefinitionCollection"/> that may be used to provide a default value that cannot be null.
		/// </summary>
		public static readonly ITypeDefinitionCollection Empty = new TypeDefinitionCollection() { IsReadOnlyCore = true };

		/// <summary>
		/// Returns the shared Empty instance for a null or empty sequence; otherwise a new
		/// collection that is read-only once filled.
		/// </summary>
		internal static ITypeDefinitionCollection Create(IEnumerable<ITypeDefinition> items) {
			if ((items != null) && items.Any()) {
				TypeDefinitionCollection result = new TypeDefinitionCollection();
				foreach (var item in items)
					result.Add(item);
				result.IsReadOnlyCore = true;
				return result;
			}
			return Empty;
		}

		/// <summary>
		/// Cached on first lookup; items added after that are not seen by name.
		/// </summary>
		private IDictionary<String, ITypeDefinition> names;

		/// <summary>
		/// Gets the dictionary that uses names for the keys.
		/// </summary>
		/// <returns>The dictionary that uses names for the keys.</returns>
		private IDictionary<String, ITypeDefinition> GetOrCreateNamesDictionary() {
			var result = this.names;
			if (result == null) {
				result = new Dictionary<String, ITypeDefinition>();
				// Duplicate names keep the last item; items with null names are skipped.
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
		/// Gets the <see cref="ITypeDefinition"/> that has the specified name.
		/// </summary>
		/// <value>The <see cref="ITypeDefinition"/> that has the specified name.</value>
		/// <exception cref="ArgumentNullException"><paramref name="name"/> is <see langword="null"/>.</exception>
		public ITypeDefinition this[String name] {
			get {
				if (name == null)
					throw new ArgumentNullException("name");
				var dict = GetOrCreateNamesDictionary();
				ITypeDefinition result;
				if (dict.TryGetValue(name, out result))
					return result;
				// An unknown name gives null; only a null argument throws.
				return null;
			}
		}

		bool ICollection<ITypeDefinition>.IsReadOnly {
			get { return this.IsReadOnly; }
		}
	}

}
