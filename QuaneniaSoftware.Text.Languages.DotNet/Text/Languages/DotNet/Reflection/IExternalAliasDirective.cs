using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for an external alias directive.
	/// </summary>
	public interface IExternalAliasDirective {

		/// <summary>
		/// Gets the alias.
		/// </summary>
		string Alias { get; }

	}
}
