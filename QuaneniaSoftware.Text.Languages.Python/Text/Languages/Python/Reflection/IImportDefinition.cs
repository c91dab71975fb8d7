namespace QuaneniaSoftware.Text.Languages.Python.Reflection {
	using System.CodeDom.Compiler;

	/// <summary>
	/// Defines an imported name from a module.
	/// </summary>
	public interface IImportDefinition {

		/// <summary>
		/// Gets the merged dotted name and aliased names collection.
		/// </summary>
		IAliasedTextCollection MergedNames { get; }

		/// <summary>
		/// Gets the source name from which <see cref="MergedNames"/> were imported.
		/// </summary>
		IAliasedText Source { get; }

	}

}
