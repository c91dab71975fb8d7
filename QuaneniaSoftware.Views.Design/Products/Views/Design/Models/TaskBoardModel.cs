namespace QuaneniaSoftware.Products.Views.Design.Models {
	using System;

	/// <summary>
	/// The design model of the <c>TaskBoard</c> control.
	/// </summary>
	public static class TaskBoardModel {

		/// <summary>
		/// Gets or sets the platform type that the model describes.
		/// </summary>
		/// <value>The platform type that the model describes.</value>
		public static Type PlatformType { get; set; }

	}
}
