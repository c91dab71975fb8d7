namespace QuaneniaSoftware.Text.Languages.Python.Reflection {

	using System;
	using QuaneniaSoftware.Text.Utility;
	using System.Runtime.CompilerServices;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;

	/// <summary>
	/// Defines a programmable module.
	/// </summary>
	public interface IModuleDefinition : IKeyedObject, IModuleReference {

		/// <summary>
		/// Gets a collection of public names used but not defined within the module.
		/// </summary>
		IEnumerable<string> ExternalPublicNameReferences { get; }

		/// <summary>
		/// Gets or sets the datetime when the file was last modified.
		/// </summary>
		DateTime? FileLastModifiedDateTime { get; set; }

		/// <summary>
		/// Gets or sets the size of the file in bytes
		/// </summary>
		long? FileSize { get; set; }

		/// <summary>
		/// Gets a list of functions defined within the module.
		/// </summary>
		IFunctionDefinitionCollection Functions { get; }

		/// <summary>
		/// Gets a list of imports from the module.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Imports")]
		IImportDefinitionCollection Imports { get; }

		/// <summary>
		/// Gets a collection of all public names within the module.
		/// </summary>
		IEnumerable<string> PublicNames { get; }

		/// <summary>
		/// Gets a list of types defined within the module.
		/// </summary>
		ITypeDefinitionCollection Types { get; }

		/// <summary>
		/// Gets a list of variables defined within the module.
		/// </summary>
		IVariableDefinitionCollection Variables { get; }

	}

}
