using System;

namespace QuaneniaSoftware.Products.Editors.Design.Models {

	/// <summary>
	/// The design model of the <c>RectPicker</c> control.
	/// </summary>
	public static class RectPickerModel {

		/// <summary>
		/// Gets or sets the platform type that the model describes.
		/// </summary>
		/// <value>The platform type that the model describes.</value>
		public static Type PlatformType { get; set; }

	}
}
