namespace QuaneniaSoftware.Products.BarCodes.Design.Models
{
	using System;

	/// <summary>
	/// The design model of the <c>BarCode</c> control.
	/// </summary>
	public static class BarCodeModel
	{
		/// <summary>
		/// Gets or sets the platform type that the model describes.
		/// </summary>
		/// <value>The platform type that the model describes.</value>
		public static Type PlatformType { get; set; }
	}
}
