using QuaneniaSoftware.Text.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation {

	/// <summary>
	/// Represents a collection of <see cref="IVariableDefinition"/> objects.
	/// </summary>
	internal class VariableDefinitionCollection : SimpleSynchronizedCollection<IVariableDefinition>, IVariableDefinitionCollection {

		/// <summary>
		/// Specifies an empty, read-only <see cref="IVariableDefinitionCollection"/> that may be used to provide a default value that cannot be null.
		/// </summary>
		public static readonly IVariableDefinitionCollection Empty = new VariableDefinitionCollection() { IsReadOnlyCore = true };

		/// <summary>
		/// A null or empty input returns the shared read-only Empty instance; otherwise the filled
		/// result is sealed as read-only.
		/// </summary>
		internal static IVariableDefinitionCollection Create(IEnumerable<IVariableDefinition> items) {
			if ((items != null) && items.Any()) {
				VariableDefinitionCollection result = new VariableDefinitionCollection();
				foreach (var item in items)
					result.Add(item);
				result.IsReadOnlyCore = true;
				return result;
			}
			return Empty;
		}

		/// <summary>
		/// Created once on first lookup, so it does not track items added afterwards.
		/// </summary>
		private IDictionary<String, IVariableDefinition> names;

		/// <summary>
		/// Gets the dictionary that uses names for the keys.
		/// </summary>
		/// <returns>The dictionary that uses names for the keys.</returns>
		private IDictionary<String, IVariableDefinition> GetOrCreateNamesDictionary() {
			var result = this.names;
			if (result == null) {
				result = new Dictionary<String, IVariableDefinition>();
				// Later items with the same name overwrite earlier ones, and null names are
				// skipped.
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
		/// Gets the <see cref="IVariableDefinition"/> that has the specified name.
		/// </summary>
		/// <value>The <see cref="IVariableDefinition"/> that has the specified name.</value>
		/// <exception cref="ArgumentNullException"><paramref name="name"/> is <see langword="null"/>.</exception>
		public IVariableDefinition this[String name] {
			get {
				if (name == null)
					throw new ArgumentNullException("name");
				var dict = GetOrCreateNamesDictionary();
				IVariableDefinition result;
				if (dict.TryGetValue(name, out result))
					return result;
				// Missing names return null; only a null argument throws.
				return null;
			}
		}

		bool ICollection<IVariableDefinition>.IsReadOnly {
			get { return this.IsReadOnly; }
		}
	}

}
