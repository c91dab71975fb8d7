using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for the identity of an assembly.
	/// </summary>
	public interface IAssemblyName {

		/// <summary>
		/// Gets the culture.
		/// </summary>
		string Culture { get; }

		/// <summary>
		/// Gets the full name.
		/// </summary>
		string FullName { get; }

		/// <summary>
		/// Gets the name.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Gets the public key token.
		/// </summary>
		byte[] PublicKeyToken { get; }

		/// <summary>
		/// Gets the version.
		/// </summary>
		Version Version { get; }

	}
}
