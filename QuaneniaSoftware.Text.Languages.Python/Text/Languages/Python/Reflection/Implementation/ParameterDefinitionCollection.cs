using QuaneniaSoftware.Text.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {

	/// <summary>
	/// Represents a collection of <see cref="IParameterDefinition"/> objects.
	/// </summary>
	internal class ParameterDefinitionCollection : SimpleSynchronizedCollection<IParameterDefinition>, IParameterDefinitionCollection {

		/// <summary>
		/// Specifies an empty, read-only <see cref="IParameterDefinitionCollection"/> that may be used to provide a default value that cannot be null.
		/// </summary>
		public static readonly IParameterDefinitionCollection Empty = new ParameterDefinitionCollection() { IsReadOnlyCore = true };

		/// <summary>
		/// Returns the shared Empty instance for a null or empty sequence, so callers must not add
		/// to the result in either case; a non-empty result is also sealed as read-only.
		/// </summary>
		internal static IParameterDefinitionCollection Create(IEnumerable<IParameterDefinition> items) {
			if ((items != null) && items.Any()) {
				ParameterDefinitionCollection result = new ParameterDefinitionCollection();
				foreach (var item in items)
					result.Add(item);
				// Set only after all items are added, because Add is expected to fail once the
				// collection is read-only.
				result.IsReadOnlyCore = true;
				return result;
			}
			return Empty;
		}

		/// <summary>
		/// Built lazily on the first name lookup and never rebuilt, so lookups are only accurate
		/// once the contents stop changing.
		/// </summary>
		private IDictionary<String, IParameterDefinition> names;

		/// <summary>
		/// Gets the dictionary that uses names for the keys.
		/// </summary>
		/// <returns>The dictionary that uses names for the keys.</returns>
		private IDictionary<String, IParameterDefinition> GetOrCreateNamesDictionary() {
			var result = this.names;
			if (result == null) {
				result = new Dictionary<String, IParameterDefinition>();
				// With duplicate names the later item wins; items with a null name are left out
				// and cannot be found by name.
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
		/// Gets the <see cref="IParameterDefinition"/> that has the specified name.
		/// </summary>
		/// <value>The <see cref="IParameterDefinition"/> that has the specified name.</value>
		/// <exception cref="ArgumentNullException"><paramref name="name"/> is <see langword="null"/>.</exception>
		public IParameterDefinition this[String name] {
			get {
				if (name == null)
					throw new ArgumentNullException("name");
				var dict = GetOrCreateNamesDictionary();
				IParameterDefinition result;
				if (dict.TryGetValue(name, out result))
					return result;
				// A missing name yields null rather than an exception; only a null name throws.
				return null;
			}
		}

		bool ICollection<IParameterDefinition>.IsReadOnly {
			get { return this.IsReadOnly; }
		}
	}

}
