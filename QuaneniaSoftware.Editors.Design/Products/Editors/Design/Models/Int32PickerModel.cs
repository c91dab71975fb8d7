using System;

namespace QuaneniaSoftware.Products.Editors.Design.Models {

	/// <summary>
	/// The design model of the <c>Int32Picker</c> control.
	/// </summary>
	public static class Int32PickerModel {

		/// <summary>
		/// Gets or sets the platform type that the model describes.
		/// </summary>
		/// <value>The platform type that the model describes.</value>
		public static Type PlatformType { get; set; }

	}
}
