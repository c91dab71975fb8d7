using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation
{
	/// <summary>
	/// Represents a source file.
	/// </summary>
	public class SourceFile : ISourceFile, IKeyedObject
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SourceFile"/> class.
		/// </summary>
		/// <param name="key">A key representing the file.</param>
		/// <param name="typeDefs">A collection of <see cref="ITypeDefinition"/> objects.</param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Defs")]
		public SourceFile(string key, params ITypeDefinition[] typeDefs)
			: this(key, (IEnumerable<ITypeDefinition>)typeDefs)
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="SourceFile"/> class.
		/// </summary>
		/// <param name="key">A key representing the file.</param>
		/// <param name="typeDefs">An enumerable object containing <see cref="ITypeDefinition"/> objects.</param>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Defs")]
		public SourceFile(string key, IEnumerable<ITypeDefinition> typeDefs)
		{
			// An empty key is rejected like a null one, since the key identifies the file in keyed
			// collections.
			if (string.IsNullOrEmpty(key))
				throw new System.ArgumentNullException("key");
			this.Key = key;

			TypeDefinitionCollection list = new TypeDefinitionCollection();
			this.TypeDefinitions = list;
			if (typeDefs != null)
			{
				foreach (ITypeDefinition typeDef in typeDefs)
					list.Add(typeDef);
			}
			// The collection is sealed only after it is filled, so later changes through
			// TypeDefinitions are refused.
			list.IsReadOnlyCore = true;
		}

		/// <summary>
		/// Gets the key that represents the compilation unit.
		/// </summary>
		/// <value>
		/// The key that represents the compilation unit.
		/// </value>
		public string Key { get; private set; }

		/// <summary>
		/// Returns the fully qualified type name of this instance.
		/// </summary>
		/// <returns>A <see cref="T:System.String"></see> containing a fully qualified type name.</returns>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("SourceFile[Key=");
			sb.Append(this.Key);
			sb.Append(", ");
			sb.Append(this.TypeDefinitions.Count);
			sb.Append(" TypeDefinitions]");
			return sb.ToString();
		}

		/// <summary>
		/// Gets the read-only collection of <see cref="ITypeDefinition"/> objects.
		/// </summary>
		/// <value>
		/// The read-only collection of <see cref="ITypeDefinition"/> objects.
		/// </value>
		public ITypeDefinitionCollection TypeDefinitions { get; private set; }
	}
}
