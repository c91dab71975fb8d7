using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for a simple name, an identifier with optional type arguments.
	/// </summary>
	public interface ISimpleName {

		/// <summary>
		/// Gets whether the definition has type arguments.
		/// </summary>
		bool HasTypeArguments { get; }

		/// <summary>
		/// Gets the text.
		/// </summary>
		string Text { get; }

		/// <summary>
		/// Gets the type arguments.
		/// </summary>
		IList<IQualifiedName> TypeArguments { get; }

		/// <summary>
		/// Returns the result of the clone operation.
		/// </summary>
		ISimpleName Clone();

	}
}
