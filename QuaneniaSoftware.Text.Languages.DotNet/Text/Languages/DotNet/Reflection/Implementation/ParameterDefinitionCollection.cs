using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	/// <summary>
	/// Represents a collection of <see cref="IParameterDefinition"/> items.
	/// </summary>
	internal class ParameterDefinitionCollection : Utility.SimpleSynchronizedCollection<IParameterDefinition>, IParameterDefinitionCollection {

		/// <summary>
		/// Built lazily on the first lookup and never updated afterwards, so items added later are
		/// not in it.
		/// </summary>
		private IDictionary<string, IParameterDefinition> caseInsensitiveNames;
		private IDictionary<string, IParameterDefinition> caseSensitiveNames;
		
		/// <summary>
		/// A read-only <see cref="IParameterDefinitionCollection"/> containing no items.
		/// </summary>
		public static readonly IParameterDefinitionCollection Empty = new ParameterDefinitionCollection() { IsReadOnlyCore = true };

		/// <summary>
		/// Gets a dictionary of sibling names for quick lookup.
		/// </summary>
		/// <param name="caseSensitive">A value indicating whether the lookup should be case-sensitive.</param>
		/// <returns>A dictionary of sibling names for quick lookup.</returns>
		private IDictionary<string, IParameterDefinition> GetOrCreateNamesDictionary(bool caseSensitive) {
			IDictionary<string, IParameterDefinition> namesDictionary = (caseSensitive ? caseSensitiveNames : caseInsensitiveNames);
			if (namesDictionary == null) {
				namesDictionary = new Dictionary<string, IParameterDefinition>();
				foreach (IParameterDefinition value in this) {
					// For duplicate names, the last item in enumeration order wins.
					if (value.Name != null)
						namesDictionary[caseSensitive ? value.Name : value.Name.ToUpperInvariant()] = value;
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
		/// Gets a value indicating whether the collection is read-only.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the collection is read-only; otherwise, <see langword="false"/>.
		/// </value>
		public override bool IsReadOnly {
			get { return this.IsReadOnlyCore; }
		}

		#region IParameterDefinitionCollection Members

		/// <summary>
		/// Gets an item by its name.
		/// </summary>
		/// <value>
		/// A <see cref="IParameterDefinition"/> item.
		/// </value>
		/// <param name="name">The name of the item.</param>
		/// <param name="caseSensitive">A value indicating whether the lookup should be case-sensitive.</param>
		public IParameterDefinition this[string name, bool caseSensitive] {
			get {
				if (name == null)
					throw new ArgumentNullException("name");

				// Unlike the namespace collection, this lookup takes no lock.
				IDictionary<string, IParameterDefinition> namesDictionary = this.GetOrCreateNamesDictionary(caseSensitive);
				if (!caseSensitive)
					name = name.ToUpperInvariant();
				if (namesDictionary.TryGetValue(name, out IParameterDefinition item))
					return item;

				return null;
			}
		}

		#endregion

	}

}
