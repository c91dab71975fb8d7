using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for the assembly references of a compiled assembly.
	/// </summary>
	public interface IBinaryAssemblyReferenceCollection : IList<IBinaryAssemblyReference> {

	}
}
