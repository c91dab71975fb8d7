using System;

namespace QuaneniaSoftware.Products.Editors.Design.Models {

	/// <summary>
	/// The design model of the <c>HsbColorPicker</c> control.
	/// </summary>
	public static class HsbColorPickerModel {

		/// <summary>
		/// Gets or sets the platform type that the model describes.
		/// </summary>
		/// <value>The platform type that the model describes.</value>
		public static Type PlatformType { get; set; }

	}
}
