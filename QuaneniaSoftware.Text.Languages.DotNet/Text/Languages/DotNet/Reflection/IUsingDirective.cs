using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for a using (imports) directive.
	/// </summary>
	public interface IUsingDirective {

		/// <summary>
		/// Gets the name.
		/// </summary>
		IQualifiedName Name { get; }

	}
}
