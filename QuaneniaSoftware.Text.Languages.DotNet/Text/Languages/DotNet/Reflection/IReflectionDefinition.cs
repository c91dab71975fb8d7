using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Marks a definition that is built from another definition at reflection time (constructed generics, invoked extension methods) rather than loaded.
	/// </summary>
	public interface IReflectionDefinition {

	}
}
