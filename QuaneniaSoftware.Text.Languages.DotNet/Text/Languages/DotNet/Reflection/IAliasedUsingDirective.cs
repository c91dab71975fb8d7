using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for a using directive that gives an alias to a namespace or type.
	/// </summary>
	public interface IAliasedUsingDirective : IUsingDirective {

		/// <summary>
		/// Gets the alias.
		/// </summary>
		string Alias { get; }

	}
}
