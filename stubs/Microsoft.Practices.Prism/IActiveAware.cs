// Stand-in for Prism 4's Microsoft.Practices.Prism.IActiveAware (no package source serves Prism 4).
using System;

namespace Microsoft.Practices.Prism {
	/// <summary>
	/// An object that knows whether it is active and tells when that changes.
	/// </summary>
	public interface IActiveAware {

		/// <summary>
		/// Gets or sets whether the object is active.
		/// </summary>
		bool IsActive { get; set; }

		/// <summary>
		/// Occurs when <see cref="IsActive"/> changes.
		/// </summary>
		event EventHandler IsActiveChanged;

	}
}
