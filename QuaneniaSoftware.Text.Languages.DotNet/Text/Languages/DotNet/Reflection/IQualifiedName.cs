using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for a qualified name, a list of simple names with optional alias, array rank specifiers and pointer level.
	/// </summary>
	public interface IQualifiedName {

		/// <summary>
		/// Gets the alias.
		/// </summary>
		string Alias { get; }

		/// <summary>
		/// Gets the array rank specifiers.
		/// </summary>
		IList<int> ArrayRankSpecifiers { get; }

		/// <summary>
		/// Gets whether the definition has array rank specifiers.
		/// </summary>
		bool HasArrayRankSpecifiers { get; }

		/// <summary>
		/// Gets whether the definition has identifiers.
		/// </summary>
		bool HasIdentifiers { get; }

		/// <summary>
		/// Gets the identifiers.
		/// </summary>
		IList<ISimpleName> Identifiers { get; }

		/// <summary>
		/// Gets whether the definition is global.
		/// </summary>
		bool IsGlobal { get; }

		/// <summary>
		/// Gets the pointer level.
		/// </summary>
		int PointerLevel { get; }

		/// <summary>
		/// Returns the result of the clone operation.
		/// </summary>
		IQualifiedName Clone();

	}
}
