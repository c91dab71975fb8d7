using System;

namespace QuaneniaSoftware.Compatibility {

	/// <summary>
	/// Specifies the layout effects of a dependency property, as on the desktop XAML platform.
	/// </summary>
	[Flags]
	public enum FrameworkPropertyMetadataOptions {

		/// <summary>
		/// No effects.
		/// </summary>
		None = 0x0,

		/// <summary>
		/// A change of the property's value invalidates the measure of the element that holds it.
		/// </summary>
		AffectsMeasure = 0x1,

	}

}
