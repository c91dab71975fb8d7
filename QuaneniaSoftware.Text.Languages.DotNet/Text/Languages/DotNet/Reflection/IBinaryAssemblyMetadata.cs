using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection {

	/// <summary>
	/// Provides the base requirements for the file data of a compiled assembly, used to tell whether a cached reflection is stale.
	/// </summary>
	public interface IBinaryAssemblyMetadata {

		/// <summary>
		/// Gets the last modified date time.
		/// </summary>
		DateTime? LastModifiedDateTime { get; }

		/// <summary>
		/// Gets the location.
		/// </summary>
		string Location { get; }

		/// <summary>
		/// Gets the size.
		/// </summary>
		long? Size { get; }

	}
}
