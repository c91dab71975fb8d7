using System;

namespace QuaneniaSoftware.Products.SyntaxEditor.Design.Models
{
	/// <summary>
	/// The design model of the <c>NavigableSymbolSelector</c> control.
	/// </summary>
	public static class NavigableSymbolSelectorModel
	{
		/// <summary>
		/// Gets or sets the platform type that the model describes.
		/// </summary>
		/// <value>The platform type that the model describes.</value>
		public static Type PlatformType { get; set; }
	}
}
